/*
 * Provides static helpers: one returns the physical address of the first network adapter that is
 * up and not loopback, the other turns the OS platform and version into a Windows name label.
 * GetOsName reads Environment.OSVersion and passes its platform, major and minor numbers to the
 * private mapping method, which checks them against fixed pairs.
 */
using System;
using System.Net.NetworkInformation;

namespace DockingWeb
{
    public class Tools
    {
        public static string GetMacAddress()
        {
            // Adapters are checked in enumeration order and the first match wins, so a machine
            // with several active adapters yields only one address.
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    // PhysicalAddress.ToString gives the hex digits with no separators.
                    return adapter.GetPhysicalAddress().ToString();
                }
            }
            // Empty result when no adapter is up apart from loopback.
            return "";
        }
        /// <summary>
        /// 获取系统名称
        /// </summary>
        /// <returns>如果不匹配返回Windows unknow</returns>
        public static string GetOsName()
        {
            OperatingSystem os = System.Environment.OSVersion;
            return GetOsNameByVersion(os.Platform, os.Version.Major, os.Version.Minor);
        }
        private static string GetOsNameByVersion(PlatformID platformID, int major, int minor)
        {
            // Only the 95/98/Me family reports Win32Windows with major version 4; any other minor
            // there gets the unknown label.
            if (platformID == PlatformID.Win32Windows && major == 4)
            {
                switch (minor)
                {
                    case 0: return "Windows95";
                    case 10: return "Windows98";
                    case 90: return "WindwowsMe";
                    default: return "Windows unknow";
                }
            }
            else if (platformID == PlatformID.Win32NT)
            {
                if (major == 3 && minor == 0) return "WindowsNT3.5";
                else if (major == 4 && minor == 0) return "WindowsNT4.0";
                else if (major == 5)
                {
                    switch (minor)
                    {
                        case 0: return "Windows2000";
                        case 1: return "WindowsXp";
                        case 2: return "Windows2003";
                    }
                }
                else if (major == 6)
                {
                    // A minor not listed falls out of the switch to the unknown label below, e.g.
                    // major 6 minor 3 returns "Windows unknow".
                    switch (minor)
                    {
                        case 0: return "WindowsVista";
                        case 1: return "Windows7";
                        case 2: return "Windows8";
                    }
                }
                else if(major==10 && minor==0)
                {
                    return "Windows10";
                }
                return "Windows unknow";
            }
            // Any platform other than Win32Windows or Win32NT, such as Unix, ends here.
            return "Windows unknow";
        }
       
    }
}
