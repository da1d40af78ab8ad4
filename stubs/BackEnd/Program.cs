// Stand-in for the web back end that DockingWeb calls, a server that can't be had here.
// It answers every GET with {'code':200,'msg':'ok','data':'<the query it received>'}.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace BackEnd
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string szPrefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
            Start(szPrefix);
            Console.WriteLine("BackEnd stand-in listening on {0}", szPrefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(string szPrefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(szPrefix);
            listener.Start();
            Thread t = new Thread(delegate()
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string szQuery = context.Request.Url.Query.TrimStart('?');
                    byte[] body = Encoding.UTF8.GetBytes("{'code':200,'msg':'ok','data':'" + szQuery + "'}");
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            t.IsBackground = true;
            t.Start();
        }
    }
}
