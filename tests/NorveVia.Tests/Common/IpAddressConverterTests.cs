using System.Net;
using NorveVia.UI.Common;
using Xunit;

namespace NorveVia.Tests.Common
{
    /// <summary>
    /// Addresses the reports store as a type, an IPv4 number and two IPv6 halves.
    /// </summary>
    public class IpAddressConverterTests
    {
        [Theory]
        [InlineData(4, 0x7F000001, null, null, "127.0.0.1")]
        [InlineData(4, unchecked((int)0xC0A80A01), null, null, "192.168.10.1")]
        [InlineData(6, null, 0x20010DB800000000L, 1L, "2001:db8::1")]
        [InlineData(4, null, null, null, "255.255.255.255")]
        [InlineData(null, 0x7F000001, null, null, "255.255.255.255")]
        public void StoredFieldsGiveTheAddressAndMissingOnesGiveNone(int? type, int? ipv4, long? high, long? low, string expected)
        {
            var address = IpAddressConverter.ConvertToIpAddress(type, ipv4, high, low);

            Assert.Equal(IPAddress.Parse(expected), address);
        }
    }
}
