/*
 * Verifies the packed layouts of the server and filter structs. Values are marshaled to bytes and
 * back, sizes and fields at computed offsets are read little-endian with BitConverter, and the
 * decoded struct must match the original.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using nfapinet;
using nfsrvapinet;
using Xunit;

namespace tests
{
    public class LayoutTests
    {
        /// <summary>
        /// Marshals value into a temporary unmanaged block of Marshal.SizeOf&lt;T&gt;() bytes and
        /// returns a copy of those bytes.
        /// </summary>
        static byte[] ToNative<T>(T value)
        {
            byte[] bytes = new byte[Marshal.SizeOf<T>()];
            IntPtr p = Marshal.AllocHGlobal(bytes.Length);
            Marshal.StructureToPtr(value, p, false);
            Marshal.Copy(p, bytes, 0, bytes.Length);
            Marshal.FreeHGlobal(p);
            return bytes;
        }

        /// <summary>
        /// bytes must hold at least Marshal.SizeOf&lt;T&gt;() bytes, since PtrToStructure reads
        /// that many from the copy.
        /// </summary>
        static T FromNative<T>(byte[] bytes)
        {
            IntPtr p = NativeBytes.Alloc(bytes);
            T value = Marshal.PtrToStructure<T>(p);
            Marshal.FreeHGlobal(p);
            return value;
        }

        /// <summary>
        /// Sixteen consecutive values starting at first, e.g. Bytes(20) gives 20..35, so each IP
        /// array in a test is distinct.
        /// </summary>
        static byte[] Bytes(byte first) => Enumerable.Range(first, 16).Select(i => (byte)i).ToArray();

        static NF_ADDRESS Address(ushort port, byte first) =>
            new NF_ADDRESS { ipFamily = 2, port = port, ip = new NF_IP_ADDRESS { ip = Bytes(first) } };

        [Fact]
        public void ServerRuleIsPackedAndRoundTrips()
        {
            NF_SRV_RULE rule = new NF_SRV_RULE
            {
                ip_family = 2,
                protocol = 6,
                interfaceLuid = 0x1122334455667788,
                direction = NF_SRV_DIRECTION.NF_SRV_D_BOTH,
                srcPort = new NF_SRV_PORT_RANGE { valueLow = 1024, valueHigh = 65535 },
                dstPort = new NF_SRV_PORT_RANGE { valueLow = 80, valueHigh = 443 },
                srcIpAddress = Bytes(1),
                srcIpAddressMask = Bytes(20),
                dstIpAddress = Bytes(40),
                dstIpAddressMask = Bytes(60),
                action = new NF_SRV_RULE_ACTION
                {
                    tcpRedirectTo = Address(8080, 100),
                    udpRedirectTo = Address(53, 120),
                    fcHandle = 9,
                    filteringFlag = (uint)NF_SRV_FILTERING_FLAG.NF_SRV_FILTER,
                },
            };

            byte[] bytes = ToNative(rule);

            // 136 = ip_family 2 + protocol 4 + interfaceLuid 8 + direction 4 (offset 14) + two
            // 4-byte port ranges (dstPort.valueHigh at 24) + four 16-byte IP arrays (ending at 90)
            // + two 19-byte addresses (tcpRedirectTo.port at 91) + fcHandle 4 + filteringFlag at
            // 132.
            Assert.Equal(136, bytes.Length);
            Assert.Equal(1, BitConverter.ToInt32(bytes, 14));
            Assert.Equal(443, BitConverter.ToUInt16(bytes, 24));
            Assert.Equal(8080, BitConverter.ToUInt16(bytes, 91));
            Assert.Equal(2u, BitConverter.ToUInt32(bytes, 132));
            // Strict equivalence compares every field, including the contents of the IP arrays.
            Assert.Equivalent(rule, FromNative<NF_SRV_RULE>(bytes), true);

            rule.dstIpAddress = new byte[4];
            // A 4-byte array for a fixed-size array field makes StructureToPtr throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => ToNative(rule));
        }

        [Fact]
        public void SocketAddressIsPackedAndRoundTrips()
        {
            NF_ADDRESS address = Address(0x1F90, 7);

            byte[] bytes = ToNative(address);

            // 19 = 1-byte ipFamily + 2-byte port + 16-byte IP; 0x1F90 is 8080.
            Assert.Equal(19, bytes.Length);
            Assert.Equal(0x1F90, BitConverter.ToUInt16(bytes, 1));
            Assert.Equal(Bytes(7), bytes[3..]);
            Assert.Equivalent(address, FromNative<NF_ADDRESS>(bytes), true);
        }

        [Fact]
        public void ServerOptionsAndTimeoutsRoundTrip()
        {
            NF_SRV_OPTIONS options = new NF_SRV_OPTIONS
            {
                flags = (uint)(NF_SRV_FLAGS.NSF_DONT_START_LOCAL_TCP_PROXY | NF_SRV_FLAGS.NSF_DONT_START_LOCAL_UDP_PROXY),
                defaultProxyPort = 10080,
                proxyThreadCount = 4,
            };

            byte[] bytes = ToNative(options);

            // 10 = flags 4 + defaultProxyPort 2 + proxyThreadCount 4, with the last field starting
            // at offset 6.
            Assert.Equal(10, bytes.Length);
            Assert.Equal(4u, BitConverter.ToUInt32(bytes, 6));
            Assert.Equal(options, FromNative<NF_SRV_OPTIONS>(bytes));

            // Each timeout type below NSTT_MAX gets its own value, 30 plus the type number.
            for (NF_SRV_TIMEOUT_TYPE type = 0; type < NF_SRV_TIMEOUT_TYPE.NSTT_MAX; type++)
            {
                NF_SRV_TIMEOUT timeout = new NF_SRV_TIMEOUT { type = (uint)type, value = 30 + (uint)type };
                Assert.Equal(timeout, FromNative<NF_SRV_TIMEOUT>(ToNative(timeout)));
            }
        }

        [Fact]
        public void FlowControlLimitsAndCountersSitInPlace()
        {
            NF_SRV_FLOWCTL_MODIFY_DATA modify = new NF_SRV_FLOWCTL_MODIFY_DATA
            {
                fcHandle = 3,
                data = new NF_FLOWCTL_DATA { inLimit = 1UL << 40, outLimit = 65536 },
            };

            byte[] bytes = ToNative(modify);

            // 20 = fcHandle 4 + inLimit 8 + outLimit 8; 1 << 40 needs more than 32 bits, so a
            // narrower field would fail this check.
            Assert.Equal(20, bytes.Length);
            Assert.Equal(1UL << 40, BitConverter.ToUInt64(bytes, 4));
            Assert.Equal(65536UL, BitConverter.ToUInt64(bytes, 12));

            // Two little-endian ulongs, decoded into both structs to show they share the same
            // 16-byte layout.
            byte[] pair = BitConverter.GetBytes(1UL << 33).Concat(BitConverter.GetBytes(12345UL)).ToArray();
            NF_SRV_FLOWCTL_DATA limits = FromNative<NF_SRV_FLOWCTL_DATA>(pair);
            NF_SRV_FLOWCTL_STAT stat = FromNative<NF_SRV_FLOWCTL_STAT>(pair);
            Assert.Equal((1UL << 33, 12345UL), (limits.inLimit, limits.outLimit));
            Assert.Equal((1UL << 33, 12345UL), (stat.inBytes, stat.outBytes));
        }

        [Fact]
        public void UdpOptionsLongerThanOneByteAreReadThroughThePointer()
        {
            byte[] bytes = { 5, 0, 0, 0, 3, 0, 0, 0, 0xA1, 0xB2, 0xC3 };
            IntPtr p = NativeBytes.Alloc(bytes);

            NF_UDP_OPTIONS options = Marshal.PtrToStructure<NF_UDP_OPTIONS>(p);
            int offset = Marshal.OffsetOf<NF_UDP_OPTIONS>(nameof(NF_UDP_OPTIONS.options)).ToInt32();
            // optionsLength 3 counts the inline byte too, so 2 bytes remain; they are read from
            // just past options[0], at offset 8 + 1.
            byte[] rest = new byte[options.optionsLength - 1];
            Marshal.Copy(p + offset + 1, rest, 0, rest.Length);
            Marshal.FreeHGlobal(p);

            // flags 4 + optionsLength 4 + one option byte; longer option data lies beyond the
            // struct.
            Assert.Equal(9, Marshal.SizeOf<NF_UDP_OPTIONS>());
            Assert.Equal((5u, 3, 0xA1), (options.flags, options.optionsLength, options.options[0]));
            Assert.Equal(new byte[] { 0xB2, 0xC3 }, rest);
        }
    }
}
