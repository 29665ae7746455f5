/*
 * Part of the WyborZadania form. It adds a private platform enum and a struct laid out like the
 * Win32 SYSTEM_INFO, which native calls can fill.
 */
using System;
using System.Windows.Forms;

namespace Transmisja
{
    public partial class WyborZadania : Form
    {
        private enum Platform
        {
            X86,
            X64,
            Unknown
        }

        /// <summary>
        /// Field order and types must match the native structure, since sequential layout maps it
        /// field by field. IntPtr and UIntPtr change size with process bitness.
        /// </summary>
        internal struct SYSTEM_INFO
        {
            public ushort wProcessorArchitecture;

            public ushort wReserved;

            public uint dwPageSize;

            public IntPtr lpMinimumApplicationAddress;

            public IntPtr lpMaximumApplicationAddress;

            public UIntPtr dwActiveProcessorMask;

            public uint dwNumberOfProcessors;

            public uint dwProcessorType;

            public uint dwAllocationGranularity;

            public ushort wProcessorLevel;

            public ushort wProcessorRevision;
        }
    }
}
