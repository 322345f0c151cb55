/*
 * The action a rule applies: TCP and UDP redirect addresses, a flow-control handle and a filtering
 * flag, all packed.
 */
using System;
using System.Runtime.InteropServices;

namespace nfsrvapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_SRV_RULE_ACTION
    {
        public NF_ADDRESS tcpRedirectTo;
        public NF_ADDRESS udpRedirectTo;
        public UInt32 fcHandle;
        public UInt32 filteringFlag;
    }
}
