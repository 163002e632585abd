using System;
using System.Runtime.InteropServices;

namespace DorlaTo.Core
{
    /// <summary>
    /// The data of a WM_COPYDATA message between the client's processes (the main window receives
    /// "-m&amp;..." from another instance; AutoUpdateHelper sends to the updater). The text is an
    /// ANSI string.
    /// </summary>
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
