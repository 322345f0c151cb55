/*
 * Cdecl callback signature passing a 64-bit id and NF_UDP_CONN_REQUEST by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_udpConnectRequest(UInt64 id, ref NF_UDP_CONN_REQUEST pConnReq);
}
