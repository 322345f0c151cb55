/*
 * Cdecl callback signature: a 64-bit id plus NF_TCP_CONN_INFO passed by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_tcpConnectRequest(UInt64 id, ref NF_TCP_CONN_INFO pConnInfo);
}
