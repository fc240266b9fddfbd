using System.Net;
using System.Net.Sockets;

namespace NorveVia.UI.Core.Network
{
    /// <summary>
    /// An address block in CIDR form ("192.168.0.0/16", "fe80::/10").
    /// </summary>
    public sealed class IpNetwork
    {
        private readonly byte[] _prefixBytes;

        private IpNetwork(IPAddress address, int prefixLength)
        {
            Address = address;
            PrefixLength = prefixLength;
            _prefixBytes = address.GetAddressBytes();
        }

        public IPAddress Address { get; }

        public int PrefixLength { get; }

        /// <summary>
        /// Reads "address/prefix"; an address without a prefix is a block of one address.
        /// </summary>
        public static bool TryParse(string text, out IpNetwork network)
        {
            network = null;
            if (string.IsNullOrWhiteSpace(text))
                return false;

            var parts = text.Trim().Split('/');
            if (parts.Length > 2 || !TryParseAddress(parts[0], out var address))
                return false;

            var maxPrefix = address.AddressFamily == AddressFamily.InterNetwork ? 32 : 128;
            var prefix = maxPrefix;
            if (parts.Length == 2 && (!int.TryParse(parts[1], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out prefix) || prefix > maxPrefix))
                return false;

            network = new IpNetwork(address, prefix);
            return true;
        }

        public static IpNetwork Parse(string text) =>
            TryParse(text, out var network) ? network : throw new FormatException($"Invalid network: '{text}'");

        public bool Contains(IPAddress address)
        {
            if (address.AddressFamily != Address.AddressFamily)
                return false;

            var bytes = address.GetAddressBytes();
            for (var bit = 0; bit < PrefixLength; bit++)
            {
                var mask = (byte)(0x80 >> (bit % 8));
                if ((bytes[bit / 8] & mask) != (_prefixBytes[bit / 8] & mask))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// A dotted quad of four decimal numbers up to 255 ("10.0.0.1"), or an IPv6 address; the
        /// short IPv4 forms that IPAddress.Parse also takes ("10.1") are refused.
        /// </summary>
        public static bool TryParseAddress(string text, out IPAddress address)
        {
            address = null;
            if (string.IsNullOrWhiteSpace(text) || text.Trim() != text)
                return false;

            if (text.Contains(':'))
                return IPAddress.TryParse(text, out address) && address.AddressFamily == AddressFamily.InterNetworkV6;

            var octets = text.Split('.');
            if (octets.Length != 4 || octets.Any(o => o.Length == 0 || o.Length > 3 || !o.All(char.IsAsciiDigit) || int.Parse(o) > 255))
                return false;

            address = IPAddress.Parse(text);
            return true;
        }
    }
}
