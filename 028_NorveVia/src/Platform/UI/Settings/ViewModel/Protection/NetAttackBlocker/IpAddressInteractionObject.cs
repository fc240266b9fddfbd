/*
 * Edit state for one excluded-address entry: it keeps the original address, ports and protocol
 * beside the edited values and raises change notifications so the view can refresh validity and
 * the commit state. Setting Ports revalidates them against the current protocol. Changing the
 * protocol to something other than TCP or UDP stashes the ports and clears them, and switching
 * back restores them. Commit is allowed only when the address is empty or parses, the ports are
 * valid, and at least one value differs from the original. OnCommit then hands the edited values
 * to the supplied callback.
 */
using System;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Services.Network;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.NetAttackBlocker;

public sealed class IpAddressInteractionObject : CommitableInteractionObject
{
    private readonly string _originalAddress;
    private readonly string _originalPorts;
    private readonly NetworkProtocol _originalProtocol;
    private readonly Action<string, string, NetworkProtocol> _commitAction;

    private string _address;
    private string _ports;
    private string _tcpUdpPorts;
    private NetworkProtocol _protocol;
    private bool _isProtocolWasChanged;
    private PortListValidationError _remotePortsValidationError;


    public IpAddressInteractionObject(string address, string ports, NetworkProtocol protocol,
        Action<string, string, NetworkProtocol> commitAction)
    {
        Guard.ArgumentIsNotNull(commitAction);

        // Checked before nulls are replaced, so a null or whitespace-only address and ports both
        // mark the entry as new.
        IsNewAddress = string.IsNullOrWhiteSpace(address) && string.IsNullOrWhiteSpace(ports);

        // Null and empty input are stored alike, so a later comparison with the originals does not
        // count null against empty as an edit.
        address ??= string.Empty;
        ports ??= string.Empty;

        _originalAddress = address;
        _address = address;
        _originalPorts = ports;
        _ports = ports;
        _originalProtocol = protocol;
        _protocol = protocol;

        _commitAction = commitAction;
    }

    public bool IsNewAddress { get; }
    public string Address
    {
        get => _address;
        set
        {
            if (_address != value)
            {
                _address = value;
                RaisePropertyChanged(nameof(Address));
                RaisePropertyChanged(nameof(IsAddressValidOrEmpty));
                RaiseCanCommitChanged();
            }
        }
    }

    public string Ports
    {
        get => _ports;
        set
        {
            if (_ports != value)
            {
                _ports = value;
                // The error is recomputed before the notifications fire, so handlers for
                // IsPortsValidOrEmpty see the new result.
                RemotePortsValidationError = ValidatePorts(_ports);
                RaisePropertyChanged(nameof(Ports));
                RaisePropertyChanged(nameof(IsPortsValidOrEmpty));
                RaiseCanCommitChanged();
            }
        }
    }

    public NetworkProtocol Protocol
    {
        get => _protocol;
        set
        {
            // Captured before assignment so OnProtocolChanged can branch on the protocol being
            // left.
            var oldProtocol = _protocol;

            if (_protocol != value)
            {
                _protocol = value;

                OnProtocolChanged(oldProtocol);

                RaisePropertyChanged(nameof(Protocol));
                RaiseCanCommitChanged();
            }
            else
            {
                // For a new entry, reselecting the same protocol still runs the switch logic. For
                // example, a first pick of a protocol other than TCP or UDP clears any typed
                // ports.
                if (IsNewAddress)
                {
                    OnProtocolChanged(oldProtocol);
                }
            }
            // Set only after OnProtocolChanged has run, so that call still sees the first protocol
            // choice as unchanged.
            _isProtocolWasChanged = true;
        }
    }

    public PortListValidationError RemotePortsValidationError
    {
        get => _remotePortsValidationError;
        set
        {
            _remotePortsValidationError = value;
            RaisePropertyChanged(nameof(RemotePortsValidationError));
        }
    }

    public bool IsAddressValidOrEmpty => IsAddressEmpty || IsAddressValid();
    public bool IsPortsValidOrEmpty => IsPortsEmpty || IsPortsValid;

    private bool IsAddressValid() => new IpMask().ParseMask(Address, true);

    private bool IsPortsValid => RemotePortsValidationError == PortListValidationError.None;

    private PortListValidationError ValidatePorts(string ports)
    {
        if (IsTcpOrUdp(Protocol))
        {
            // The parse result is ignored; only the error code it reports is kept.
            FwPortListParser.TryParseFwPortList(ports, AppParserParams.Default, out var validationError);

            return validationError;
        }
        // Ports are not checked for protocols other than TCP and UDP.
        return PortListValidationError.None;
    }

    private bool IsAddressEmpty => string.IsNullOrWhiteSpace(Address);
    private bool IsPortsEmpty => string.IsNullOrWhiteSpace(Ports);

    protected override bool CanCommit
    {
        get
        {
            var hasIncorrectAddress = !IsAddressEmpty && !IsAddressValid();
            var hasIncorrectPorts = !IsPortsValid;
            // Uses ordinal comparison, so a change of letter case alone counts as an edit.
            // Retyping the original values exactly disables commit.
            return !(hasIncorrectAddress || hasIncorrectPorts) && (_originalAddress != _address || _originalPorts != _ports || _originalProtocol != _protocol);
        }
    }


    protected override void OnCommit() => _commitAction(_address, _ports, _protocol);

    private bool IsTcpOrUdp(NetworkProtocol protocol) => protocol == NetworkProtocol.TCP || protocol == NetworkProtocol.UDP;

    /// <summary>
    /// First branch: on a first switch, or a switch from TCP/UDP, to another protocol, stash the
    /// ports and clear them. For example, TCP with "80" becomes empty ports with "80" kept. Second
    /// branch: after an earlier switch, going from another protocol back to TCP/UDP restores "80"
    /// through the Ports setter, which revalidates it. Otherwise, for example TCP to UDP, the
    /// current ports are just revalidated.
    /// </summary>
    private void OnProtocolChanged(NetworkProtocol oldProtocol)
    {
        if ((!_isProtocolWasChanged || IsTcpOrUdp(oldProtocol)) && !IsTcpOrUdp(_protocol))
        {
                _tcpUdpPorts = Ports;
                // Going through the setter revalidates the empty string under the new protocol and
                // raises the usual notifications.
                Ports = string.Empty;
        }
        else if (_isProtocolWasChanged && !IsTcpOrUdp(oldProtocol) && IsTcpOrUdp(_protocol))
        {
            Ports = _tcpUdpPorts;
        }
        else
        {
            RemotePortsValidationError = ValidatePorts(_ports);
        }
    }
}
