using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Platform.UI.Settings.ViewModel.Firewall;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// 028's firewall rule check, as the application rule editor asks it: each part of the rule is
    /// checked only where the rule does not apply to every value of that part.
    /// </summary>
    public class FirewallRuleValidatorTests
    {
        private sealed class Parameters : IFirewallRuleParametersProvider
        {
            public bool IsNameValid { get; set; } = true;
            public NetworkProtocol Protocol { get; set; } = NetworkProtocol.TCP;
            public AddressFilterType AddressType { get; set; } = AddressFilterType.Group;
            public PortListValidationError LocalPortListValidationError { get; set; }
            public PortListValidationError RemotePortListValidationError { get; set; }
            public bool AppliesToAllAddresses { get; set; }
            public bool IsRemoteHostListValid { get; set; } = true;
            public bool IsLocalHostListValid { get; set; } = true;
            public bool AppliesToAllProtocols { get; set; }
            public bool AppliesToAllRemotePorts { get; set; }
            public bool AppliesToAllLocalPorts { get; set; }
        }

        [Fact]
        public void ARuleWithEveryPartValidIsValid_AndABadNameAlwaysFails()
        {
            var parameters = new Parameters();
            Assert.True(new FirewallRuleValidator(parameters).IsValid(AddressFilterType.Group));

            parameters.IsNameValid = false;
            parameters.AppliesToAllAddresses = parameters.AppliesToAllProtocols = true;
            Assert.False(new FirewallRuleValidator(parameters).IsValid(AddressFilterType.Any));
        }

        [Theory]
        [InlineData(NetworkProtocol.TCP, false, false, false)]
        [InlineData(NetworkProtocol.UDP, false, false, false)]
        [InlineData(NetworkProtocol.ICMP, false, false, true)]
        [InlineData(NetworkProtocol.TCP, true, false, true)]
        [InlineData(NetworkProtocol.TCP, false, true, true)]
        public void BadPortsFailOnlyForTcpOrUdpRulesThatNameTheirPorts(NetworkProtocol protocol, bool allProtocols, bool allPorts, bool valid)
        {
            var remote = new Parameters
            {
                Protocol = protocol, AppliesToAllProtocols = allProtocols, AppliesToAllRemotePorts = allPorts,
                RemotePortListValidationError = PortListValidationError.FormatIncorrect,
            };
            var local = new Parameters
            {
                Protocol = protocol, AppliesToAllProtocols = allProtocols, AppliesToAllLocalPorts = allPorts,
                LocalPortListValidationError = PortListValidationError.OutOfRange,
            };

            Assert.Equal(valid, new FirewallRuleValidator(remote).IsValid(AddressFilterType.Group));
            Assert.Equal(valid, new FirewallRuleValidator(local).IsValid(AddressFilterType.Group));
        }

        [Theory]
        [InlineData(AddressFilterType.Group, false, false)]
        [InlineData(AddressFilterType.Subnet, false, true)]
        [InlineData(AddressFilterType.Any, false, true)]
        [InlineData(AddressFilterType.Group, true, true)]
        public void ABadRemoteHostListFailsOnlyAGroupRuleForSomeAddresses(AddressFilterType ruleType, bool allAddresses, bool valid)
        {
            var parameters = new Parameters { AddressType = ruleType, AppliesToAllAddresses = allAddresses, IsRemoteHostListValid = false };

            Assert.Equal(valid, new FirewallRuleValidator(parameters).IsValid(ruleType));
        }

        [Theory]
        [InlineData(AddressFilterType.Group, AddressFilterType.Group, false)]
        [InlineData(AddressFilterType.Group, AddressFilterType.Any, true)]
        [InlineData(AddressFilterType.Subnet, AddressFilterType.Group, true)]
        public void ABadLocalHostListFailsOnlyWhenTheAskedTypeIsGroupAndTheRuleIsNoSubnet(AddressFilterType ruleType, AddressFilterType askedType, bool valid)
        {
            var parameters = new Parameters { AddressType = ruleType, IsLocalHostListValid = false };

            Assert.Equal(valid, new FirewallRuleValidator(parameters).IsValid(askedType));
        }
    }
}
