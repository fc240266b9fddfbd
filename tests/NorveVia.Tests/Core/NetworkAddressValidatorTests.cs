using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Core.Validation.Registry;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class NetworkAddressValidatorTests
    {
        [Theory]
        [InlineData("", NetworkAddressValidationError.EmptyAddress)]
        [InlineData("10.0.0.1", NetworkAddressValidationError.Ok)]
        [InlineData("10.0.0", NetworkAddressValidationError.InvalidFormat)]
        [InlineData("10.0.0.256", NetworkAddressValidationError.InvalidFormat)]
        [InlineData("127.0.0.1", NetworkAddressValidationError.ExceptByMask)]
        [InlineData("0.0.0.0", NetworkAddressValidationError.IncludeInExcept)]
        [InlineData("10.0.0.1:8080", NetworkAddressValidationError.Ok)]
        [InlineData("10.0.0.1:0", NetworkAddressValidationError.InvalidFormat)]
        public void Ipv4_ChecksFormatPortExceptionsAndMasks(string address, NetworkAddressValidationError expected)
        {
            var validator = new Ipv4AddressValidatorBuilder().AllowPort().ExceptMask("127.0.0.0/8").Except("0.0.0.0");
            Assert.Equal(expected, validator.Validate(address));
        }

        [Fact]
        public void Ipv4_AllowMaskRangeAndCidr()
        {
            var allowed = new Ipv4AddressValidatorBuilder().AllowMask("169.254.0.0/24");
            Assert.Equal(NetworkAddressValidationError.Ok, allowed.Validate("169.254.0.9"));
            Assert.Equal(NetworkAddressValidationError.OutAllowMask, allowed.Validate("169.254.1.9"));

            var ranges = new Ipv4AddressValidatorBuilder().AllowRange().AllowCidrMask();
            Assert.Equal(NetworkAddressValidationError.Ok, ranges.Validate("10.0.0.1-10.0.0.9"));
            Assert.Equal(NetworkAddressValidationError.InvalidFormat, ranges.Validate("10.0.0.9-10.0.0.1"));
            Assert.Equal(NetworkAddressValidationError.Ok, ranges.Validate("10.0.0.0/8"));
            Assert.Equal(NetworkAddressValidationError.InvalidMask, ranges.Validate("10.0.0.0/33"));
            Assert.Equal(NetworkAddressValidationError.InvalidFormat, new Ipv4AddressValidatorBuilder().Validate("10.0.0.0/8"));
        }

        [Theory]
        [InlineData("server.example.com", NetworkAddressValidationError.Ok)]
        [InlineData("localhost", NetworkAddressValidationError.IncludeInExcept)]
        [InlineData("192.168.0.1", NetworkAddressValidationError.InvalidFormat)]
        [InlineData("-bad.example.com", NetworkAddressValidationError.InvalidFormat)]
        [InlineData("a..b", NetworkAddressValidationError.InvalidFormat)]
        public void Fqdn_TakesHostNamesButNotAddresses(string name, NetworkAddressValidationError expected)
        {
            Assert.Equal(expected, new FqdnAddressValidatorBuilder().Except("localhost").Validate(name));
        }

        [Fact]
        public void Or_AcceptsWhatAnyAlternativeAccepts()
        {
            var validator = new FqdnAddressValidatorBuilder().Or(new NetBiosNameValidatorBuilder()).Or(new Ipv6AddressValidatorBuilder());
            Assert.Equal(NetworkAddressValidationError.Ok, validator.Validate("fe80::1"));
            Assert.Equal(NetworkAddressValidationError.Ok, validator.Validate("PC_01"));
            Assert.Equal(NetworkAddressValidationError.InvalidFormat, validator.Validate("a b"));
        }

        [Fact]
        public void RegistryKey_OnlyUnderThePermittedRoots()
        {
            Assert.Equal(RegistryKeyValidationError.Ok, new RegistryKeyValidatorBuilder().Validate(@"HKCU\Software\Vendor"));
            Assert.Equal(RegistryKeyValidationError.InvalidFormat, new RegistryKeyValidatorBuilder().OnlyThisRootKeys(["HKLM"]).Validate(@"HKCU\Software"));
            Assert.Equal(RegistryKeyValidationError.Empty, new RegistryKeyValidatorBuilder().Validate(" "));
        }
    }
}
