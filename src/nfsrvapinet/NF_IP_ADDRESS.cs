/*
 * Wraps a fixed 16-byte inline IP address buffer, packed with no padding, for native interop.
 */
using System.Runtime.InteropServices;

namespace nfsrvapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_IP_ADDRESS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)NF_CONSTS.NF_MAX_IP_ADDRESS_LENGTH)]
        public byte[] ip;
    }
}
