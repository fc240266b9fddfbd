/*
 * Holds a list of IP addresses that is filled only at construction. It can be built from .NET
 * addresses, from native `IP` structs, or from comma-separated text through `TryParse`. `ToString`
 * joins the addresses with ", ", which is the same shape `TryParse` reads back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Services.Network;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public sealed class IpAddressList: IEnumerable<IPAddress>
    {
        public IpAddressList() : this(Enumerable.Empty<IPAddress>())
        {
        }

        public IpAddressList(IEnumerable<IPAddress> ipAddressList)
        {
            Guard.ArgumentIsNotNull(ipAddressList);

            _values.AddRange(ipAddressList);
        }

        public IpAddressList(IEnumerable<IP> ipAddressList)
        {
            Guard.ArgumentIsNotNull(ipAddressList);

            // Each native address is turned into text and parsed again, and `IPAddress.Parse`
            // throws `FormatException` if that text is not a valid address.
            _values.AddRange(ipAddressList.Select(ipAddress => IPAddress.Parse(ipAddress.ConvertToString())));
        }

        public static IpAddressList TryParse(string ipAddresses)
        {
            Guard.ArgumentIsNotNull(ipAddresses);

            var parsedIpAddresses = ipAddresses
                .Replace(" ", "")
                .Split(',')
                .Where(ipAddress => ipAddress.Length != 0)
                .Select(GetIpAddressFromString)
                .ToList();

            // The result is all-or-nothing. One bad entry yields an empty list instead of a
            // partial one, and empty input is also empty, so callers can't tell the two cases
            // apart.
            return parsedIpAddresses.Any(ipAddress => ipAddress == IPAddress.None)
                ? new IpAddressList()
                : new IpAddressList(parsedIpAddresses);
        }

        public IEnumerator<IPAddress> GetEnumerator()
        {
            return _values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return string.Join(", ", _values);
        }

        private static IPAddress GetIpAddressFromString(string ipAddressString)
        {
            // `IPAddress.None` serves as the failure marker that `TryParse` checks for.
            return IPAddress.TryParse(ipAddressString, out var ipAddress) ? ipAddress : IPAddress.None;
        }

        private readonly IList<IPAddress> _values = new List<IPAddress>();
    }
}
