using System.Net.Sockets;

namespace NorveVia.UI.Core.Validation.NetworkAddress;

public sealed class Ipv4AddressValidatorBuilder : IpAddressValidatorBuilderBase<Ipv4AddressValidatorBuilder>
{
    private bool _allowPort;

    protected override AddressFamily Family => AddressFamily.InterNetwork;

    /// <summary>
    /// Accepts "address:port" with a port from 1 to 65535 as well as the bare address.
    /// </summary>
    public Ipv4AddressValidatorBuilder AllowPort()
    {
        _allowPort = true;
        return this;
    }

    protected override bool TryStripSuffix(string data, out string address)
    {
        address = data;
        var colon = data.IndexOf(':');
        if (!_allowPort || colon < 0)
            return true;

        address = data.Substring(0, colon);
        return ushort.TryParse(data.Substring(colon + 1), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out var port) && port > 0;
    }
}
