/*
 * Cdecl callback signature that carries only a 64-bit id.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_udpCanReceive(UInt64 id);
}
