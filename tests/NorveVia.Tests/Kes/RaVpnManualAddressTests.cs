using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.NetworkAddress;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// The address a user types for a manual RaVpn connection (041's task settings page checks it
    /// with the VPN preset): a host name, or an IPv4 address with or without a port. When no
    /// alternative accepts it, the last alternative's error is given.
    /// </summary>
    public class RaVpnManualAddressTests
    {
        [Theory]
        [InlineData("vpn.corp.example", NetworkAddressValidationError.Ok)]
        [InlineData("10.0.0.1", NetworkAddressValidationError.Ok)]
        [InlineData("10.0.0.1:443", NetworkAddressValidationError.Ok)]
        [InlineData("10.0.0.1:0", NetworkAddressValidationError.InvalidFormat)]
        [InlineData("vpn.corp.example:443", NetworkAddressValidationError.InvalidFormat)]
        [InlineData(" ", NetworkAddressValidationError.EmptyAddress)]
        public void AManualVpnAddressIsAHostNameOrAnIPv4AddressWithAnOptionalPort(string address, NetworkAddressValidationError expected)
        {
            Assert.Equal(expected, new ValidatorsFactory().Presets.VpnAddressValidator.Validate(address));
        }
    }
}
