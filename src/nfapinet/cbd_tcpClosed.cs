/*
 * Cdecl callback signature passing a 64-bit id and NF_TCP_CONN_INFO by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_tcpClosed(UInt64 id, ref NF_TCP_CONN_INFO pConnInfo);
}
