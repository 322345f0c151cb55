/*
 * Packed server options; with Pack = 1, flags fills bytes 0–3, the port fills bytes 4–5, and
 * proxyThreadCount starts at byte 6.
 */
using System.Runtime.InteropServices;

namespace nfsrvapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_SRV_OPTIONS
    {
        public uint flags;
        public ushort defaultProxyPort;
        public uint proxyThreadCount;
    }
}
