using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace DockingWeb.Tests
{
    // One class, so the tests that set the static CallBack run one after another.
    public class DockingImplTests
    {
        private int nGotReqID;
        private string szGotData;
        private string szGotInfo;

        private static string FreeLoopbackUrl()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + nPort + "/";
        }

        private void Send(int reqID, string szInfo1, string szInfo2)
        {
            ManualResetEvent replied = new ManualResetEvent(false);
            DockingImpl.CallBack = delegate(int nType, int nResult, int nReqID, int nErrCode, string szData, uint nLength, string szInfo)
            {
                nGotReqID = nReqID;
                szGotData = szData;
                szGotInfo = szInfo;
                replied.Set();
            };
            Assert.False(DockingImpl.Request(reqID, szInfo1, szInfo2));
            // A reply that never comes fails the test after 20 seconds rather than hanging it.
            Assert.True(replied.WaitOne(20000));
        }

        [Fact]
        public void RequestHandsTheBackEndsBodyToCallBack()
        {
            UrlDefine.BaseUrl = FreeLoopbackUrl();
            BackEnd.Program.Start(UrlDefine.BaseUrl);
            Send(7, "login", "user=alice");
            Assert.Equal("{'code':200,'msg':'ok','data':'reqID=7&user=alice'}", szGotData);
            Assert.Equal(7, nGotReqID);
            Assert.Equal("login", szGotInfo);
        }

        [Fact]
        public void RequestReportsTheFixedReplyWhenTheFetchFails()
        {
            UrlDefine.BaseUrl = FreeLoopbackUrl();
            Send(9, "news", "page=2");
            Assert.Equal("{'code':404,'msg':'网络不通','data':1}", szGotData);
            Assert.Equal(9, nGotReqID);
            Assert.Equal("news", szGotInfo);

            // A malformed address (no scheme) also reaches CallBack.
            UrlDefine.BaseUrl = "127.0.0.1:8080/";
            Send(10, "ping", "");
            Assert.Equal("{'code':404,'msg':'网络不通','data':1}", szGotData);
            Assert.Equal(10, nGotReqID);
        }
    }
}
