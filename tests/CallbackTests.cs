/*
 * Checks that the callback delegates marshal native data as the packed structs lay it out. Each
 * test builds little-endian byte buffers with NativeBytes and calls a handler through its function
 * pointer. It then checks what the handler saw and what the handler's edits left in native memory,
 * and frees every buffer once the asserts have read it.
 */
using System;
using System.Runtime.InteropServices;
using nfapinet;
using nfsrvapinet;
using Xunit;

namespace tests
{
    /// <summary>
    /// Each handler is called through a cdecl function pointer, as the native side calls it, and
    /// records what arrived; the asserts run after the call.
    /// </summary>
    public unsafe class CallbackTests
    {
        /// <summary>
        /// filteringFlag 0, ip_family 2, then local and remote sockaddr_in (28 bytes each); the
        /// remote IP's first byte sits at 38.
        /// </summary>
        static IntPtr ConnInfo()
        {
            // 62 = 4-byte filteringFlag + 2-byte ip_family + two 28-byte addresses; the remote
            // address starts at 6 + 28 = 34, and its IP sits 4 bytes in, after the 2-byte family
            // and the 2-byte port.
            byte[] bytes = new byte[62];
            bytes[4] = 2;
            bytes[34] = 2;
            bytes[38] = 10;
            return NativeBytes.Alloc(bytes);
        }

        [Fact]
        public void ConnectRequestHandlersReadAndEditNativeInfo()
        {
            (ulong, ushort, byte) tcpSeen = default, udpSeen = default;
            // Because info arrives by ref, the edits made here are marshaled back into the native
            // block, which the asserts on tcpInfo then read.
            cbd_tcpConnectRequest tcp = (UInt64 id, ref NF_TCP_CONN_INFO info) =>
            {
                // Recorded before the edits, so the tuple holds the values as they came from
                // native memory.
                tcpSeen = (id, info.ip_family, info.remoteAddress[4]);
                info.filteringFlag = (uint)NF_SRV_FILTERING_FLAG.NF_SRV_BLOCK;
                info.remoteAddress[4] = 127;
            };
            cbd_udpConnectRequest udp = (UInt64 id, ref NF_UDP_CONN_REQUEST request) =>
            {
                udpSeen = (id, request.ip_family, request.remoteAddress[4]);
                request.filteringFlag = (uint)NF_SRV_FILTERING_FLAG.NF_SRV_FILTER;
                request.remoteAddress[4] = 192;
            };
            // Separate blocks keep the TCP handler's edits from showing up in the UDP request.
            IntPtr tcpInfo = ConnInfo(), udpRequest = ConnInfo();

            ((delegate* unmanaged[Cdecl]<ulong, IntPtr, void>)Marshal.GetFunctionPointerForDelegate(tcp))(7, tcpInfo);
            ((delegate* unmanaged[Cdecl]<ulong, IntPtr, void>)Marshal.GetFunctionPointerForDelegate(udp))(8, udpRequest);
            // A function pointer from GetFunctionPointerForDelegate does not keep its delegate
            // alive, so both delegates are kept reachable until both calls have returned.
            GC.KeepAlive(tcp);
            GC.KeepAlive(udp);

            Assert.Equal((62, 62), (Marshal.SizeOf<NF_TCP_CONN_INFO>(), Marshal.SizeOf<NF_UDP_CONN_REQUEST>()));
            Assert.Equal((7UL, (ushort)2, (byte)10), tcpSeen);
            Assert.Equal((8UL, (ushort)2, (byte)10), udpSeen);
            // Offset 0 is filteringFlag and offset 38 is remoteAddress[4]; the asserts expect
            // NF_SRV_BLOCK to land as 1 and NF_SRV_FILTER as 2.
            Assert.Equal((1, 127), (Marshal.ReadInt32(tcpInfo), Marshal.ReadByte(tcpInfo, 38)));
            Assert.Equal((2, 192), (Marshal.ReadInt32(udpRequest), Marshal.ReadByte(udpRequest, 38)));
            Marshal.FreeHGlobal(tcpInfo);
            Marshal.FreeHGlobal(udpRequest);
        }

        [Fact]
        public void UdpCreatedAndIpPacketInfoArrive()
        {
            (ulong, ushort, byte) created = default;
            (byte[], ushort, uint, uint) packet = default;
            cbd_udpCreated onCreated = (UInt64 id, ref NF_UDP_CONN_INFO info) =>
                created = (id, info.ip_family, info.localAddress[4]);
            cbd_ipReceive onPacket = (IntPtr buf, int len, ref NF_IP_PACKET_OPTIONS options) =>
            {
                // The bytes are copied inside the handler, so the tuple keeps them after buffer is
                // freed.
                byte[] copy = new byte[len];
                Marshal.Copy(buf, copy, 0, len);
                packet = (copy, options.ip_family, options.ipHeaderSize, options.flags);
            };
            // 30 = 2-byte ip_family + one 28-byte address; index 2 starts localAddress, so index 6
            // is localAddress[4].
            byte[] infoBytes = new byte[30];
            infoBytes[0] = infoBytes[2] = 23;
            infoBytes[6] = 0xFE;
            IntPtr info = NativeBytes.Alloc(infoBytes);
            IntPtr buffer = NativeBytes.Alloc(0x45, 0, 0, 20);
            // Little-endian ip_family 2, ipHeaderSize 20 and flags 1, packed into 2 + 4 + 4 = 10
            // bytes.
            IntPtr options = NativeBytes.Alloc(2, 0, 20, 0, 0, 0, 1, 0, 0, 0);

            ((delegate* unmanaged[Cdecl]<ulong, IntPtr, void>)Marshal.GetFunctionPointerForDelegate(onCreated))(9, info);
            ((delegate* unmanaged[Cdecl]<IntPtr, int, IntPtr, void>)Marshal.GetFunctionPointerForDelegate(onPacket))(buffer, 4, options);
            GC.KeepAlive(onCreated);
            GC.KeepAlive(onPacket);

            Assert.Equal((9UL, (ushort)23, (byte)0xFE), created);
            Assert.Equal(new byte[] { 0x45, 0, 0, 20 }, packet.Item1);
            Assert.Equal(((ushort)2, 20u, 1u), (packet.Item2, packet.Item3, packet.Item4));
            Marshal.FreeHGlobal(info);
            Marshal.FreeHGlobal(buffer);
            Marshal.FreeHGlobal(options);
        }

        [Fact]
        public void ReceivedBuffersAndUdpOptionsAreCopiedOut()
        {
            byte[] tcpData = null, udpData = null;
            NF_UDP_OPTIONS udpOptions = default;
            cbd_tcpReceive onTcp = (id, buf, len) =>
            {
                tcpData = new byte[len];
                Marshal.Copy(buf, tcpData, 0, len);
            };
            // Here options is a raw pointer, so the handler reads NF_UDP_OPTIONS itself with
            // PtrToStructure.
            cbd_udpReceive onUdp = (id, remoteAddress, buf, len, options) =>
            {
                udpData = new byte[len];
                Marshal.Copy(buf, udpData, 0, len);
                udpOptions = Marshal.PtrToStructure<NF_UDP_OPTIONS>(options);
            };
            IntPtr buffer = NativeBytes.Alloc(1, 2, 3, 4, 5);
            // Little-endian flags 6 and optionsLength 1, then the single inline option byte: the 9
            // bytes NF_UDP_OPTIONS marshals.
            IntPtr options = NativeBytes.Alloc(6, 0, 0, 0, 1, 0, 0, 0, 0x7F);

            ((delegate* unmanaged[Cdecl]<ulong, IntPtr, int, void>)Marshal.GetFunctionPointerForDelegate(onTcp))(1, buffer, 5);
            ((delegate* unmanaged[Cdecl]<ulong, IntPtr, IntPtr, int, IntPtr, void>)Marshal.GetFunctionPointerForDelegate(onUdp))(2, IntPtr.Zero, buffer, 3, options);
            GC.KeepAlive(onTcp);
            GC.KeepAlive(onUdp);

            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, tcpData);
            // The same buffer is passed with length 3, so only its first three bytes are copied.
            Assert.Equal(new byte[] { 1, 2, 3 }, udpData);
            Assert.Equal((6u, 1, 0x7F), (udpOptions.flags, udpOptions.optionsLength, udpOptions.options[0]));
            Marshal.FreeHGlobal(buffer);
            Marshal.FreeHGlobal(options);
        }
    }
}
