/*
 * Builds a server rule that sends TCP traffic for one destination port to a proxy named on the
 * command line, marshals it into unmanaged memory and prints its size and its bytes in hex.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using nfsrvapinet;

namespace example
{
    /// <summary>
    /// Fills a rule that redirects TCP traffic to a destination port to a proxy, and prints its
    /// native bytes: usage: example dstPort proxyAddress proxyPort
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            ushort dstPort = ushort.Parse(args[0]);
            IPAddress proxy = IPAddress.Parse(args[1]);
            // The address bytes fill the start of a zeroed array sized to the native field, so an
            // IPv4 address leaves the remaining bytes zero.
            byte[] proxyIp = new byte[(int)NF_CONSTS.NF_MAX_IP_ADDRESS_LENGTH];
            proxy.GetAddressBytes().CopyTo(proxyIp, 0);

            NF_SRV_RULE rule = new NF_SRV_RULE();
            rule.ip_family = (ushort)proxy.AddressFamily;
            rule.protocol = (int)ProtocolType.Tcp;
            // Equal low and high bounds make a range of exactly one port.
            rule.dstPort.valueLow = dstPort;
            rule.dstPort.valueHigh = dstPort;
            rule.action.tcpRedirectTo.ipFamily = (byte)proxy.AddressFamily;
            rule.action.tcpRedirectTo.port = ushort.Parse(args[2]);
            rule.action.tcpRedirectTo.ip.ip = proxyIp;

            int size = Marshal.SizeOf<NF_SRV_RULE>();
            IntPtr native = Marshal.AllocHGlobal(size);
            try
            {
                // fDeleteOld is false because the freshly allocated memory holds no earlier
                // structure to release.
                Marshal.StructureToPtr(rule, native, false);
                byte[] bytes = new byte[size];
                Marshal.Copy(native, bytes, 0, size);
                Console.WriteLine("NF_SRV_RULE: " + size + " bytes");
                Console.WriteLine(Convert.ToHexString(bytes));
            }
            finally
            {
                Marshal.FreeHGlobal(native);
            }
        }
    }
}
