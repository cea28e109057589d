using System;
using System.Runtime.InteropServices;

namespace EtherCAT_Viewer
{
    // The OVERLAPPED structure contains information used in asynchronous (or overlapped) input and output (I/O).
	[StructLayout(LayoutKind.Sequential)]
	internal struct OVERLAPPED
	{
		/// <summary>
		/// The field order and widths must match the native OVERLAPPED layout used with overlapped
		/// I/O, because it is passed by sequential layout.
		/// </summary>
		internal UIntPtr Internal;
		internal UIntPtr InternalHigh;
		internal UInt32 Offset;
		internal UInt32 OffsetHigh;
        internal IntPtr hEvent;
    }
}
