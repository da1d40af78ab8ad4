namespace DockingWeb
{
    public class UrlDefine
    {
        // The back end's base address, such as http://host:port/; the caller sets it before its first Request.
        public static string BaseUrl;

        public static string GetUrl(int reqID, string szPath, string szParams)
        {
            return BaseUrl + szPath + "?reqID=" + reqID + "&" + szParams;
        }
    }
}
