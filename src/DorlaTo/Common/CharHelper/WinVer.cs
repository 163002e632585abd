using System;

namespace DorlaTo.Common.CharHelper
{
    /// <summary>
    /// The operating system's version and bitness.
    /// </summary>
    public static class WinVer
    {
        public static Version GetSystemVersion()
        {
            return Environment.OSVersion.Version;
        }

        public static bool IsX64System()
        {
            return Environment.Is64BitOperatingSystem;
        }
    }
}
