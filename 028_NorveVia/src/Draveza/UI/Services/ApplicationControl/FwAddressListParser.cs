using System;
using System.Net;
using System.Net.Sockets;

namespace NorveVia.Kis.UI.Services.ApplicationControl;

/// <summary>
/// Checks the address list text of a firewall rule: addresses joined by commas, each an IPv4 or
/// IPv6 address, a range "first - last" of one family, or a subnet "address/prefix". A remote list
/// may also name hosts. A blank list is valid (no address filter).
/// </summary>
public static class FwAddressListParser
{
    public static bool IsValidFwAddressList(string addressList, FwAddressType addressType)
    {
        if (string.IsNullOrWhiteSpace(addressList))
        {
            return true;
        }

        foreach (string item in addressList.Split(','))
        {
            if (!IsValidFwAddress(item.Trim(), addressType))
            {
                return false;
            }
        }

        return true;
    }

    private static bool IsValidFwAddress(string address, FwAddressType addressType)
    {
        if (address.Length == 0)
        {
            return false;
        }

        if (IPAddress.TryParse(address, out _) && !address.Contains("/") && !address.Contains("-"))
        {
            return true;
        }

        int slash = address.IndexOf('/');
        if (slash >= 0)
        {
            return IsValidSubnet(address.Substring(0, slash).Trim(), address.Substring(slash + 1).Trim());
        }

        // IPv6 addresses hold no '-', so a dash always separates the two ends of a range.
        string[] bounds = address.Split('-');
        if (bounds.Length == 2)
        {
            return IsValidRange(bounds[0].Trim(), bounds[1].Trim());
        }

        return addressType == FwAddressType.Remote && bounds.Length == 1 && Uri.CheckHostName(address) == UriHostNameType.Dns;
    }

    private static bool IsValidSubnet(string address, string prefix)
    {
        if (!IsPlainAddress(address, out IPAddress ip) || !int.TryParse(prefix, out int prefixLength))
        {
            return false;
        }

        int maxPrefixLength = ip.AddressFamily == AddressFamily.InterNetworkV6 ? 128 : 32;
        return prefixLength >= 0 && prefixLength <= maxPrefixLength;
    }

    private static bool IsValidRange(string first, string last)
    {
        if (!IsPlainAddress(first, out IPAddress firstIp) || !IsPlainAddress(last, out IPAddress lastIp) ||
            firstIp.AddressFamily != lastIp.AddressFamily)
        {
            return false;
        }

        byte[] firstBytes = firstIp.GetAddressBytes();
        byte[] lastBytes = lastIp.GetAddressBytes();
        for (int i = 0; i < firstBytes.Length; i++)
        {
            if (firstBytes[i] != lastBytes[i])
            {
                return firstBytes[i] < lastBytes[i];
            }
        }

        return true;
    }

    private static bool IsPlainAddress(string text, out IPAddress address)
    {
        // IPAddress.TryParse also takes forms such as "1" or "1.2"; a list entry must be written in full.
        address = null;
        if (!IPAddress.TryParse(text, out IPAddress parsed))
        {
            return false;
        }

        if (parsed.AddressFamily == AddressFamily.InterNetwork && text.Split('.').Length != 4)
        {
            return false;
        }

        address = parsed;
        return true;
    }
}
