/*
 * Mirrors the native SYSTEM_INFO structure and its processor architecture codes for use with
 * platform invoke.
 */
using System;

using System.Runtime.InteropServices;

namespace DorlaTo.Core.OAuth
{
    /// <summary>
    /// Sequential layout keeps the fields in declaration order, and Pack = 1 adds no padding, so
    /// dwPageSize sits at byte 4 after the two shorts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SYSTEM_INFO
    {
        /// <summary>
        /// The short base type of the enum makes this field two bytes wide.
        /// </summary>
        public PROCESSOR_ARCHITECTURE wProcessorArchitecture;
        /// <summary>
        /// Although private and unused, this field must stay so that later offsets line up.
        /// </summary>
        private short wReserved;
        public int dwPageSize;
        public IntPtr lpMinimumApplicationAddress;
        public IntPtr lpMaximumApplicationAddress;
        /// <summary>
        /// IntPtr makes this mask pointer-sized, 4 bytes in a 32-bit process and 8 in a 64-bit one.
        /// </summary>
        public IntPtr dwActiveProcessorMask;
        public int dwNumberOfProcessors;
        public int dwProcessorType;
        public int dwAllocationGranularity;
        public short wProcessorLevel;
        public short wProcessorRevision;
    }

    /// <summary>
    /// Members take the implicit values 0 to 11 in order, so reordering them changes how a native
    /// code is read.
    /// </summary>
    public enum PROCESSOR_ARCHITECTURE : short
    {
        PROCESSOR_ARCHITECTURE_INTEL,
        PROCESSOR_ARCHITECTURE_MIPS,
        PROCESSOR_ARCHITECTURE_ALPHA,
        PROCESSOR_ARCHITECTURE_PPC,
        PROCESSOR_ARCHITECTURE_SHX,
        PROCESSOR_ARCHITECTURE_ARM,
        PROCESSOR_ARCHITECTURE_IA64,
        PROCESSOR_ARCHITECTURE_ALPHA64,
        PROCESSOR_ARCHITECTURE_MSIL,
        PROCESSOR_ARCHITECTURE_AMD64,
        PROCESSOR_ARCHITECTURE_IA32_ON_WIN64,
        PROCESSOR_ARCHITECTURE_NEUTRAL
    }
}
