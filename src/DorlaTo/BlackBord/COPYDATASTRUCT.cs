using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using DorlaTo.BlackBord;

namespace DorlaTo.BlackBord
{
    /// <summary>
    /// Field order must match the native COPYDATASTRUCT, since structs marshal sequentially. lpData
    /// is marshalled as an ANSI string.
    /// </summary>
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;               // Any value the sender chooses.  Perhaps its main window handle?
        public int cbData;                  // The count of bytes in the message.
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
        public String lpData;               // The address of the message.
    }
}
