/*
 * Tests Tools: GetOsName only on the running platform, which must be Unix, the private
 * GetOsNameByVersion through reflection for Windows version pairs, and GetMacAddress against the
 * live network interfaces.
 */
using System;
using System.Net.NetworkInformation;
using System.Reflection;
using Xunit;

namespace DockingWeb.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void GetOsNameOnUnixIsTheUnknownLabel()
        {
            // Fails on any non-Unix host, so only the Unix label is checked.
            Assert.Equal(PlatformID.Unix, Environment.OSVersion.Platform);
            Assert.Equal("Windows unknow", Tools.GetOsName());
        }

        [Fact]
        public void GetOsNameByVersionFollowsTheVersionRule()
        {
            // The method is private and static, hence NonPublic and Static; a wrong name yields
            // null and Invoke then throws.
            MethodInfo method = typeof(Tools).GetMethod("GetOsNameByVersion", BindingFlags.NonPublic | BindingFlags.Static);
            Func<PlatformID, int, int, object> name = delegate(PlatformID platformID, int major, int minor)
            {
                return method.Invoke(null, new object[] { platformID, major, minor });
            };
            // Platform and version both count: Win32Windows 4.10 is Windows98 but 4.50 unknown,
            // Win32NT 6.1 Windows7 but 6.3 unknown, Unix 10.0 unknown.
            Assert.Equal("Windows98", name(PlatformID.Win32Windows, 4, 10));
            Assert.Equal("Windows unknow", name(PlatformID.Win32Windows, 4, 50));
            Assert.Equal("WindowsXp", name(PlatformID.Win32NT, 5, 1));
            Assert.Equal("Windows7", name(PlatformID.Win32NT, 6, 1));
            Assert.Equal("Windows unknow", name(PlatformID.Win32NT, 6, 3));
            Assert.Equal("Windows10", name(PlatformID.Win32NT, 10, 0));
            Assert.Equal("Windows unknow", name(PlatformID.Unix, 10, 0));
        }

        [Fact]
        public void GetMacAddressIsThatOfAnInterfaceThatIsUpAndNotLoopback()
        {
            string szMac = Tools.GetMacAddress();
            Assert.NotEqual("", szMac);
            // Passes if the PhysicalAddress.ToString of any up, non-loopback interface, hex digits
            // without separators, equals the result.
            Assert.Contains(NetworkInterface.GetAllNetworkInterfaces(), delegate(NetworkInterface adapter)
            {
                return adapter.OperationalStatus == OperationalStatus.Up
                    && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && adapter.GetPhysicalAddress().ToString() == szMac;
            });
        }
    }
}
