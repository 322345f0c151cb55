/*
 * Cdecl callback signature with the same parameters as cbd_ipReceive: packet pointer, length, and
 * options by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_ipSend(IntPtr buf, int len, ref NF_IP_PACKET_OPTIONS ipOptions);
}
