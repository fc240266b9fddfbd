/*
 * Decides whether a firewall rule being edited can be accepted, reading every field from the
 * injected parameters provider at the moment of the check. Nothing is cached, so each IsValid call
 * reflects the provider's current state. The rule must pass a name check, remote and local host
 * checks, and remote and local port checks.
 */
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Platform.UI.Settings.ViewModel.Firewall;

public class FirewallRuleValidator
{
    private readonly IFirewallRuleParametersProvider _parametersProvider;

    public FirewallRuleValidator(IFirewallRuleParametersProvider parametersProvider)
    {
        Guard.ArgumentIsNotNull(parametersProvider);
        _parametersProvider = parametersProvider;
    }

    /// <summary>
    /// The checks short-circuit from left to right, so an invalid name skips the host and port
    /// checks. The argument is used only by the local host check, alongside the provider's own
    /// AddressType.
    /// </summary>
    public bool IsValid(AddressFilterType addressType) => IsNameValid &&
                                                          IsRemoteHostsValid &&
                                                          IsLocalHostsValid(addressType) &&
                                                          IsRemotePortsValid &&
                                                          IsLocalPortsValid;

    private bool IsNameValid => _parametersProvider.IsNameValid;

    /// <summary>
    /// The remote host list is checked only for a Group address type when the rule does not apply
    /// to all addresses; otherwise this check passes.
    /// </summary>
    private bool IsRemoteHostsValid =>
        (NoNeedToCheckHostsList || AddressType != AddressFilterType.Group) || IsRemoteHostListValid;

    /// <summary>
    /// Passes without looking at the list when the rule applies to all addresses, the provider's
    /// type is Subnet, or the argument is not Group. For example, AppliesToAllAddresses false, a
    /// provider type of Group and an argument of Group make the result depend on
    /// IsLocalHostListValid.
    /// </summary>
    private bool IsLocalHostsValid(AddressFilterType addressType) =>
        (NoNeedToCheckHostsList || AddressType == AddressFilterType.Subnet || addressType != AddressFilterType.Group) || IsLocalHostListValid;

    /// <summary>
    /// Ports matter only for TCP or UDP rules that are limited by protocol and by remote port. For
    /// example, with UDP selected and neither "all" flag set, any error other than
    /// PortListValidationError.None fails the rule.
    /// </summary>
    private bool IsRemotePortsValid =>
        (NoNeedToCheckRemotePorts || IsProtocolNotTcpOrUpd) || RemotePortListValidationError == PortListValidationError.None;

    private bool IsLocalPortsValid =>
        (NoNeedToCheckLocalPorts || IsProtocolNotTcpOrUpd) || LocalPortListValidationError == PortListValidationError.None;

    private bool IsProtocolNotTcpOrUpd => Protocol != NetworkProtocol.TCP && Protocol != NetworkProtocol.UDP;

    private NetworkProtocol Protocol => _parametersProvider.Protocol;
    private AddressFilterType AddressType => _parametersProvider.AddressType;
    private PortListValidationError LocalPortListValidationError => _parametersProvider.LocalPortListValidationError;
    private PortListValidationError RemotePortListValidationError => _parametersProvider.RemotePortListValidationError;
    private bool IsRemoteHostListValid => _parametersProvider.IsRemoteHostListValid;
    private bool IsLocalHostListValid => _parametersProvider.IsLocalHostListValid;
    private bool NoNeedToCheckHostsList => _parametersProvider.AppliesToAllAddresses;
    private bool NoNeedToCheckProtocol => _parametersProvider.AppliesToAllProtocols;
    /// <summary>
    /// Applying to all protocols also waives both port checks, whatever the port flags say.
    /// </summary>
    private bool NoNeedToCheckRemotePorts => NoNeedToCheckProtocol || _parametersProvider.AppliesToAllRemotePorts;
    private bool NoNeedToCheckLocalPorts => NoNeedToCheckProtocol || _parametersProvider.AppliesToAllLocalPorts;
}
