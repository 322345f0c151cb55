/*
 * Cdecl callback signature passing a connection id, an unmanaged data pointer and a byte length.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_tcpReceive(UInt64 id, IntPtr buf, int len);
}
