/*
 * Builds an IPAddress from nullable stored parts. An ipType of 6 selects IPv6 from two 64-bit
 * halves, any other non-null type reads the IPv4 integer, and a missing type or a missing IPv4
 * value yields IPAddress.None.
 */
using System;
using System.Linq;
using System.Net;

namespace NorveVia.UI.Common;

public static class IpAddressConverter
{
    public static IPAddress ConvertToIpAddress(int? ipType, int? ipv4, long? ipv6high, long? ipv6low)
    {
        if (ipType == null)
        {
            return IPAddress.None;
        }

        IPAddress ipAddress;
        if (ipType == 6)
        {
            // Both halves must be non-null here. The bytes of each half are reversed so that, on a
            // little-endian host, the most significant byte comes first; a high half of 0 and a
            // low half of 1 give the sixteen bytes of ::1.
            var bytes = BitConverter.GetBytes(ipv6high.Value).Reverse().Concat(BitConverter.GetBytes(ipv6low.Value).Reverse()).ToArray();
            ipAddress = new IPAddress(bytes);
        }
        else
        {
            if (ipv4 == null)
            {
                return IPAddress.None;
            }

            // HostToNetworkOrder swaps the bytes, and the uint cast keeps a negative int from
            // sign-extending into the long; 0x7F000001 becomes 127.0.0.1.
            var ipv4val = (uint)IPAddress.HostToNetworkOrder(ipv4.Value);
            ipAddress = new IPAddress(ipv4val);
        }

        return ipAddress;
    }
}
