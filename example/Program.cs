/*
 * Sends three requests to the back end at the first argument or a local default, prints each reply
 * its handler receives, then prints the OS name and MAC address.
 */
using System;
using System.Threading;
using DockingWeb;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            UrlDefine.BaseUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
            CountdownEvent replies = new CountdownEvent(3);
            DockingImpl.CallBack = delegate(int nType, int nResult, int nReqID, int nErrCode, string szData, uint nLength, string szInfo)
            {
                Console.WriteLine("reply {0} [{1}]: {2}", nReqID, szInfo, szData);
                replies.Signal();
            };
            DockingImpl.Request(1, "login", "user=alice");
            DockingImpl.Request(2, "news", "page=2&size=10");
            DockingImpl.Request(3, "ping", "");
            // Blocks with no timeout until Signal has run three times, once per request, so a
            // missing reply leaves the program waiting.
            replies.Wait();
            Console.WriteLine("os = {0}", Tools.GetOsName());
            Console.WriteLine("mac = {0}", Tools.GetMacAddress());
        }
    }
}
