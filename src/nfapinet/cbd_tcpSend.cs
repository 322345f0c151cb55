/*
 * Cdecl callback signature identical in shape to cbd_tcpReceive: id, data pointer and length.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_tcpSend(UInt64 id, IntPtr buf, int len);
}
