/*
 * Runs an HTTP GET for a request ID on a background thread and reports the result through the
 * static CallBack delegate. A successful fetch passes the UTF-8 response body to CallBack; any
 * failure passes a fixed error JSON instead.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Threading;


namespace DockingWeb
{
    public class DockingImpl
    {
        public static ResponseFunc CallBack;
        /// <summary>
        /// Returns false immediately without waiting; the result arrives only through CallBack,
        /// invoked on the worker thread.
        /// </summary>
        public static bool Request(int reqID, string szInfo1, string szInfo2)
        {
            Thread t = new Thread(delegate()
            {
                ReadHttp(szInfo1, szInfo2, reqID);
            });
            t.Start();
            return false;
        }


        private static void ReadHttp(string szInfo,string szInfo2, int reqID)
        {
            HttpWebRequest httpWebRequest = null;
            try
            {
                // Only szInfo2 shapes the URL; szInfo is just handed back to CallBack with the
                // result.
                string Url= UrlDefine.GetUrl(reqID, "", szInfo2);
                Console.WriteLine("url = {0}", Url);
                httpWebRequest = WebRequest.Create(Url) as HttpWebRequest;
                httpWebRequest.Method = "GET";
                GetResponseString(httpWebRequest.GetResponse() as HttpWebResponse, szInfo, reqID);
            }
            catch
            {
                // Any exception lands here, including a non-success status thrown by GetResponse.
                string retStr = "{'code':404,'msg':'网络不通','data':1}";
                if (CallBack != null)
                {
                    CallBack(1, 0, reqID, 0, retStr, (uint)retStr.Length, szInfo);
                }
            }
        }

        private static string GetResponseString(HttpWebResponse webresponse,string szInfo, int nReqID)
        {
            using (Stream s = webresponse.GetResponseStream())
            {

                StreamReader Reader = new StreamReader(s, Encoding.UTF8);
                string retSZ = Reader.ReadToEnd();
                if (CallBack != null)
                {
                    // The length passed is the string's char count, not its UTF-8 byte count.
                    CallBack(1, 0, nReqID, 0, retSZ, (uint)retSZ.Length, szInfo);
                }
                return retSZ;
            }
        }
    }
}
