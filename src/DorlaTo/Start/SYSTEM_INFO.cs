/*
 * Managed mirror of the Win32 SYSTEM_INFO structure, laid out sequentially with 1-byte packing for
 * passing to native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace DorlaTo.Start
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SYSTEM_INFO {
        public PROCESSOR_ARCHITECTURE wProcessorArchitecture;
        /// <summary>
        /// This private reserved field keeps the members after it at their native offsets.
        /// </summary>
        private short wReserved;
        public int dwPageSize;
        public IntPtr lpMinimumApplicationAddress;
        public IntPtr lpMaximumApplicationAddress;
        public IntPtr dwActiveProcessorMask;
        public int dwNumberOfProcessors;
        public int dwProcessorType;
        public int dwAllocationGranularity;
        public short wProcessorLevel;
        public short wProcessorRevision;
    }
}
