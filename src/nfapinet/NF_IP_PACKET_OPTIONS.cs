using System.Runtime.InteropServices;

namespace nfapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_IP_PACKET_OPTIONS
    {
        public ushort ip_family;
        /// <summary>
        /// Size in bytes of the IP header at the start of the packet buffer.
        /// </summary>
        public uint ipHeaderSize;
        public uint flags;
    }
}
