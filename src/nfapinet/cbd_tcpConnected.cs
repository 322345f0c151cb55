/*
 * Cdecl callback signature with the same parameters as cbd_tcpClosed: an id and connection info by
 * reference.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_tcpConnected(UInt64 id, ref NF_TCP_CONN_INFO pConnInfo);
}
