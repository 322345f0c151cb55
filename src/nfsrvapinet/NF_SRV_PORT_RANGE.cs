/*
 * Packed pair of 16-bit ports that bound a range, four bytes in total.
 */
using System.Runtime.InteropServices;

namespace nfsrvapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_SRV_PORT_RANGE
    {
        public ushort valueLow;
        public ushort valueHigh;
    }
}
