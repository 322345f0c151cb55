using System.Runtime.InteropServices;

namespace nfapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_TCP_CONN_INFO
    {
        /// <summary>
        /// Holds an allow, block or filter value.
        /// </summary>
        public uint filteringFlag;
        public ushort ip_family;
        /// <summary>
        /// Native socket addresses, 28 bytes each (NF_MAX_ADDRESS_LENGTH).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        public byte[] localAddress;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        public byte[] remoteAddress;
    }
}
