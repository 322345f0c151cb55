/*
 * Cdecl callback signature taking just a 64-bit id, the same shape as cbd_tcpCanReceive.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_tcpCanSend(UInt64 id);
}
