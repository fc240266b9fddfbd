/*
 * Declares the firewall rule parameters that an editor reads: the protocol and address filter
 * type; validity for the name and host lists; error values for the local and remote port lists;
 * and flags for whether the rule covers all protocols, addresses or ports.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;

namespace NorveVia.Platform.UI.Settings.ViewModel.Firewall
{
    public interface IFirewallRuleParametersProvider
    {
        bool IsNameValid { get; }
        NetworkProtocol Protocol { get; }
        AddressFilterType AddressType { get; }
        PortListValidationError LocalPortListValidationError { get; }
        PortListValidationError RemotePortListValidationError { get; }
        bool AppliesToAllAddresses { get; }

        bool IsRemoteHostListValid { get; }

        bool IsLocalHostListValid { get; }

        bool AppliesToAllProtocols { get; }

        bool AppliesToAllRemotePorts { get; }

        bool AppliesToAllLocalPorts { get; }
    }
}
