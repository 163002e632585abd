/*
 * Names the Windows version from Environment.OSVersion's major and minor numbers.
 */
using System;
using System.Windows;

namespace DrawTool.BLL
{
    public class SystemOperate
    {
        public string GetOsVersion()
        {
            string ret = "未知";
            Version ver = Environment.OSVersion.Version;
            // Only 5.0, 5.1, 6.0 and 6.1 are recognised; any other version, including later
            // Windows releases, gives "未知".
            if (ver.Major == 5 && ver.Minor == 1)
            {
                ret = "WinXP";
            }
            else if (ver.Major == 6 && ver.Minor == 0)
            {
                ret = "WinVista";
            }
            else if (ver.Major == 6 && ver.Minor == 1)
            {
                ret = "Win7";
            }
            else if (ver.Major == 5 && ver.Minor == 0)
            {
                ret = "Win2000";
            }
            else
            {
                ret = "未知";
            }
            return ret;
        }
    }
}
