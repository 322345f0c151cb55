using System.Runtime.InteropServices;

namespace nfsrvapinet
{
    /// <summary>
    /// Represents a generic socket address
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_ADDRESS
    {
        /// <summary>
        /// With Pack = 1, port starts at offset 1 and is not aligned.
        /// </summary>
        public byte ipFamily;
        public ushort port;
        /// <summary>
        /// Sixteen bytes, large enough for an IPv6 address.
        /// </summary>
        public NF_IP_ADDRESS ip;
    }
}
