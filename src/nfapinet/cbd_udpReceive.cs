/*
 * Cdecl callback signature with an id, raw pointers for the remote address, data and options, and
 * a length.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_udpReceive(UInt64 id, IntPtr remoteAddress, IntPtr buf, int len, IntPtr options);
}
