/*
 * Describes one packed rule that matches traffic by IP family, protocol, interface, direction,
 * source and destination port ranges, and masked addresses, and carries the action to apply.
 * Because Pack = 1, every field follows the previous one with no padding, so field order and types
 * must match the native layout byte for byte.
 */
using System;
using System.Runtime.InteropServices;

namespace nfsrvapinet
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NF_SRV_RULE
    {
        /// <summary>
        /// 0 means that IP protocol is not specified;
        /// otherwise AF_INET or AF_INET6.
        /// </summary>
        public ushort ip_family;
        public int protocol;
        public UInt64 interfaceLuid;
        public NF_SRV_DIRECTION direction;
        public NF_SRV_PORT_RANGE srcPort;
        public NF_SRV_PORT_RANGE dstPort;
        /// <summary>
        /// Each address and mask array is marshalled as a fixed 16-byte inline block, with its size
        /// taken from NF_CONSTS.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)NF_CONSTS.NF_MAX_IP_ADDRESS_LENGTH)]
        public byte[] srcIpAddress;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)NF_CONSTS.NF_MAX_IP_ADDRESS_LENGTH)]
        public byte[] srcIpAddressMask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)NF_CONSTS.NF_MAX_IP_ADDRESS_LENGTH)]
        public byte[] dstIpAddress;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)NF_CONSTS.NF_MAX_IP_ADDRESS_LENGTH)]
        public byte[] dstIpAddressMask;
        public NF_SRV_RULE_ACTION action;
    }
}
