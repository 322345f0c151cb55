/*
 * Cdecl callback signature with the same shape as cbd_udpReceive: id, address pointer, buffer,
 * length and options pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_udpSend(UInt64 id, IntPtr remoteAddress, IntPtr buf, int len, IntPtr options);
}
