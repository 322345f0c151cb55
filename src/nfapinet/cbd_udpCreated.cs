/*
 * Cdecl callback signature with the same parameters as cbd_udpClosed: an id and info by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_udpCreated(UInt64 id, ref NF_UDP_CONN_INFO pConnInfo);
}
