using System.Net;
using System.Net.Sockets;
using NorveVia.UI.Core.Network;

namespace NorveVia.UI.Core.Validation.NetworkAddress;

/// <summary>
/// Checks one address of the builder's family; on request also a port ("a:port"), a range
/// ("a-b") or a CIDR block ("a/n"), then the exceptions and the allowed and excepted masks.
/// </summary>
public abstract class IpAddressValidatorBuilderBase<TBuilder> : BaseValidatorBuilder<NetworkAddressValidationError>
    where TBuilder : IpAddressValidatorBuilderBase<TBuilder>
{
    private readonly List<string> _except = new();
    private readonly List<IpNetwork> _exceptMasks = new();
    private readonly List<IpNetwork> _allowMasks = new();
    private bool _allowRange;
    private bool _allowCidrMask;

    protected abstract AddressFamily Family { get; }

    public TBuilder Except(params string[] addresses)
    {
        _except.AddRange(addresses);
        return (TBuilder)this;
    }

    public TBuilder ExceptMask(params string[] masks)
    {
        _exceptMasks.AddRange(masks.Select(IpNetwork.Parse));
        return (TBuilder)this;
    }

    public TBuilder AllowMask(params string[] masks)
    {
        _allowMasks.AddRange(masks.Select(IpNetwork.Parse));
        return (TBuilder)this;
    }

    public TBuilder AllowRange()
    {
        _allowRange = true;
        return (TBuilder)this;
    }

    public TBuilder AllowCidrMask()
    {
        _allowCidrMask = true;
        return (TBuilder)this;
    }

    /// <summary>
    /// Removes an allowed suffix such as a port; false when the suffix is malformed.
    /// </summary>
    protected virtual bool TryStripSuffix(string data, out string address)
    {
        address = data;
        return true;
    }

    protected override NetworkAddressValidationError InternalValidate(string data, out bool isSuccessResult)
    {
        var result = Check(data);
        isSuccessResult = result == NetworkAddressValidationError.Ok;
        return result;
    }

    private NetworkAddressValidationError Check(string data)
    {
        if (string.IsNullOrWhiteSpace(data))
            return NetworkAddressValidationError.EmptyAddress;

        if (_except.Any(e => string.Equals(e, data, StringComparison.OrdinalIgnoreCase)))
            return NetworkAddressValidationError.IncludeInExcept;

        if (!TryStripSuffix(data, out var text))
            return NetworkAddressValidationError.InvalidFormat;

        var addresses = new List<IPAddress>();
        if (_allowCidrMask && text.Contains('/'))
        {
            if (!IpNetwork.TryParseAddress(text.Substring(0, text.IndexOf('/')), out var network) || network.AddressFamily != Family)
                return NetworkAddressValidationError.InvalidFormat;
            if (!IpNetwork.TryParse(text, out _))
                return NetworkAddressValidationError.InvalidMask;
            addresses.Add(network);
        }
        else if (_allowRange && text.Contains('-'))
        {
            var bounds = text.Split('-');
            if (bounds.Length != 2 || !TryParse(bounds[0], out var first) || !TryParse(bounds[1], out var last)
                || Compare(first, last) > 0)
                return NetworkAddressValidationError.InvalidFormat;
            addresses.Add(first);
            addresses.Add(last);
        }
        else
        {
            if (!TryParse(text, out var address))
                return NetworkAddressValidationError.InvalidFormat;
            addresses.Add(address);
        }

        if (addresses.Any(a => _exceptMasks.Any(m => m.Contains(a))))
            return NetworkAddressValidationError.ExceptByMask;

        if (_allowMasks.Count > 0 && !addresses.All(a => _allowMasks.Any(m => m.Contains(a))))
            return NetworkAddressValidationError.OutAllowMask;

        return NetworkAddressValidationError.Ok;
    }

    private bool TryParse(string text, out IPAddress address) =>
        IpNetwork.TryParseAddress(text, out address) && address.AddressFamily == Family;

    private static int Compare(IPAddress x, IPAddress y)
    {
        var a = x.GetAddressBytes();
        var b = y.GetAddressBytes();
        for (var i = 0; i < a.Length; i++)
        {
            if (a[i] != b[i])
                return a[i].CompareTo(b[i]);
        }
        return 0;
    }
}
