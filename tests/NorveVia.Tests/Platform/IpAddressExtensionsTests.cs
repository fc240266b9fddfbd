using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Services.Network;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// An address typed by the user goes into the native IP record (first octet highest) and comes
    /// back as the same text.
    /// </summary>
    public unsafe class IpAddressExtensionsTests
    {
        [Fact]
        public void V4Address_IsStoredFirstOctetHighestAndReadBackAsTyped()
        {
            using var holder = new ZeroedStructHolder(80);
            var ip = new IP(holder);
            Assert.Equal(string.Empty, ip.ConvertToString());

            Assert.True(ip.ParseAddress("192.168.1.10"));

            Assert.Equal(4, ip.Version);
            Assert.Equal(0xC0A8010Au, ip.V4);
            Assert.True(ip.IsValid());
            Assert.Equal("192.168.1.10", ip.ConvertToString());
            Assert.Equal("192.168.1.10", ip.ConvertToIpAddress().ToString());
        }

        [Fact]
        public void UnparsableText_LeavesTheRecordAsItWas()
        {
            using var holder = new ZeroedStructHolder(80);
            var ip = new IP(holder);
            ip.ParseAddress("10.0.0.1");

            Assert.False(ip.ParseAddress("10.0.0.256"));

            Assert.Equal("10.0.0.1", ip.ConvertToString());
            ip.Version = 5;
            Assert.Throws<UnexpectedValueException>(() => ip.ConvertToString());
        }
    }
}
