/*
 * Cdecl callback signature taking a raw IP packet pointer, its length, and options by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace nfapinet
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void cbd_ipReceive(IntPtr buf, int len, ref NF_IP_PACKET_OPTIONS ipOptions);
}
