using System.Runtime.InteropServices;

namespace nfapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_UDP_CONN_INFO
    {
        public ushort ip_family;
        /// <summary>
        /// A native socket address of 28 bytes (NF_MAX_ADDRESS_LENGTH).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        public byte[] localAddress;
    }
}
