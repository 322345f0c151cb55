/*
 * Packed, sequential layout of UDP option flags, a length count and an options array marshalled as
 * one inline byte.
 */
using System.Runtime.InteropServices;

namespace nfapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_UDP_OPTIONS
    {
        public uint flags;
        public int optionsLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] options;
    }
}
