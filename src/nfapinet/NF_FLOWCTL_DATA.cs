using System.Runtime.InteropServices;

namespace nfapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_FLOWCTL_DATA
    {
        /// <summary>
        /// Window size of the tunnel from client to proxy server.
        /// </summary>
        public ulong inLimit;
        /// <summary>
        /// Window size of the tunnel from proxy server to client.
        /// </summary>
        public ulong outLimit;
    }
}
