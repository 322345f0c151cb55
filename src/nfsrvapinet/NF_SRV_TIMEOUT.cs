/*
 * Packed pair of a raw 32-bit timeout type code and its 32-bit value.
 */
using System;
using System.Runtime.InteropServices;

namespace nfsrvapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_SRV_TIMEOUT
    {
        public UInt32 type;
        public UInt32 value;
    }
}
