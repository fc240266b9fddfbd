/*
 * Represents one excluded address entry with its ports and protocol, and compares entries by
 * value: address and ports match regardless of case, and the protocol must be equal.
 */
using System;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.NetAttackBlocker;

public sealed class ExcludedIpListItem : CheckableListItemBase
{
    public ExcludedIpListItem(string address, string ports, NetworkProtocol protocol)
    {
        Address = address;
        Ports = ports;
        Protocol = protocol;
    }

    public string Address { get; }

    public string Ports { get; }

    public NetworkProtocol Protocol { get; }

    /// <summary>
    /// Every item reports itself valid; no check is made on address, ports or protocol.
    /// </summary>
    public override bool IsValid() => true;

    public override bool Equals(object obj)
    {
        return obj is ExcludedIpListItem other
               && string.Equals(Address, other.Address, StringComparison.OrdinalIgnoreCase)
               && string.Equals(Ports, other.Ports, StringComparison.OrdinalIgnoreCase)
               && Protocol == other.Protocol;
    }

    /// <summary>
    /// Hashes with the same case-insensitive comparer that Equals uses, so items that are equal
    /// also hash equal. A null string contributes 0.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(
        Address == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Address),
        Ports == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Ports),
        Protocol);

    /// <summary>
    /// Only the address is shown as text, so two items that differ only in ports or protocol
    /// display the same.
    /// </summary>
    public override string ToString() => Address ?? string.Empty;
}
