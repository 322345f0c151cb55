/*
 * Cdecl callback signature that passes only a 64-bit connection id.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_tcpCanReceive(UInt64 id);
}
