/*
 * Pairs a flow-control handle with nfapinet.NF_FLOWCTL_DATA limits, packed without padding for
 * interop.
 */
using System;
using System.Runtime.InteropServices;

namespace nfsrvapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_SRV_FLOWCTL_MODIFY_DATA
    {
        public UInt32 fcHandle;
        public nfapinet.NF_FLOWCTL_DATA data;
    }
}
