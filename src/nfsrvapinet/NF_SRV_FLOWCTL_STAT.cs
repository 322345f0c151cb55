using System.Runtime.InteropServices;

namespace nfsrvapinet
{
    /// <summary>
    /// Contains flow control statistics.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_SRV_FLOWCTL_STAT
    {
        /// <summary>
        /// Number of bytes in the tunnel from client to proxy server.
        /// </summary>
        public ulong inBytes;
        /// <summary>
        /// Number of bytes in the tunnel from proxy server to client.
        /// </summary>
        public ulong outBytes;
    }
}
