/*
 * Reads the machine's chassis type from WMI and maps it to ChassisTypes, and turns the OS major
 * and minor version into a short Windows name. The two methods share no state.
 */
using System;
using System.Management;
using System.Windows;

namespace DrawTool.BaseClass
{
    public class SystemEnclosure
    {
        /// <summary>
        /// 获取当前硬件设备类型
        /// </summary>
        /// <returns></returns>
        /// 
        public static ChassisTypes GetCurrentChassisType()
        {
            // Reads chassis types through WMI; returns the first value between 1 and 24 found.
            ManagementClass enclosureClass = new ManagementClass("Win32_SystemEnclosure");
            // Every Win32_SystemEnclosure instance is enumerated, and the first in-range value
            // from any instance wins.
            ManagementObjectCollection enclosures = enclosureClass.GetInstances();
            foreach (ManagementObject enclosure in enclosures)
            {
                // The property is read as a ushort array and its entries are checked in order.
                foreach (int i in (ushort[])(enclosure["ChassisTypes"]))
                {
                    // Values outside 1 to 24 are skipped as outside the known ChassisTypes range.
                    if (i > 0 && i < 25)
                        return (ChassisTypes)i;
                }
            }
            // Reached when no instance has a value from 1 to 24, including when WMI returns no
            // instances.
            return ChassisTypes.Unknown;
        }
        /// <summary>
        /// 获取操作系统版本号
        /// </summary>
        /// <returns></returns>
        static string GetOSVersion()
        {
            string winType = string.Empty;
            OperatingSystem os = Environment.OSVersion;
            // Windows 7 reports 6.1, which gives "Win7".
            Version ver = os.Version;
            if (ver.Major == 5 && ver.Minor == 1)
            {
                winType = "WinXP";
            }else if (ver.Major == 6 && ver.Minor == 0)
            {
                winType = "WinVista";
            }else if (ver.Major == 6 && ver.Minor == 1)
            {
                winType = "Win7";
            } 

            else if (ver.Major == 5 && ver.Minor == 0)
            {
                winType = "Win2000";
            }
            else
            {
                // Any pair not listed above, such as 6.2, ends up here.
                winType = "未知";
            }
            return winType;
        }
    }
}
