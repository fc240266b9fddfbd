/*
 * Converts between text IP addresses, the framework's IPAddress and the interop IP, IPv6 and
 * IpMask types. ParseAddress is the base step: it parses text with IPAddress.TryParse and packs
 * the bytes into numeric fields, first byte most significant. ParseMask and ConvertToIpStruct
 * build on it. Going the other way, the numbers are turned back into bytes in network order for
 * IPAddress, which gives the text. Version 0 means an unset address, 4 and 6 pick the field set,
 * and any other version throws.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Services.Network
{
	public static class IpAddressExtensions
    {
        /// <summary>
        /// Returns false for text that IPAddress cannot parse, or for a family other than IPv4 or
        /// IPv6; otherwise it writes Version and the matching numeric fields into ipStruct.
        /// </summary>
        public static bool ParseAddress(this IP ipStruct, String addressString)
        {
            if (!IPAddress.TryParse(addressString, out var ipAddress))
                return false;

            var addressBytes = ipAddress.GetAddressBytes();
            switch (ipAddress.AddressFamily)
            {
                case AddressFamily.InterNetworkV6:
                    Guard.Assert(addressBytes.Length == 16, "addressBytes.Length == 16");

                    ipStruct.Version = 6;
                    // Bytes 0–7 go to Hi and 8–15 go to Lo, first byte most significant; for
                    // example "2001:db8::1" gives Hi = 0x20010DB800000000 and Lo = 1.
                    ipStruct.V6.Hi = ((ulong) addressBytes[0] << 56) +
                                     ((ulong) addressBytes[1] << 48) +
                                     ((ulong) addressBytes[2] << 40) +
                                     ((ulong) addressBytes[3] << 32) +
                                     ((ulong) addressBytes[4] << 24) +
                                     ((ulong) addressBytes[5] << 16) +
                                     ((ulong) addressBytes[6] << 8) +
                                     addressBytes[7];
                    ipStruct.V6.Lo =   ((ulong) addressBytes[8]  << 56) +
                                       ((ulong) addressBytes[9]  << 48) +
                                       ((ulong) addressBytes[10] << 40) +
                                       ((ulong) addressBytes[11] << 32) +
                                       ((ulong) addressBytes[12] << 24) +
                                       ((ulong) addressBytes[13] << 16) +
                                       ((ulong) addressBytes[14] << 8) +
                                       addressBytes[15];
                    // ScopeId is a long, so Zone keeps its value cast to uint, while ZoneStr keeps
                    // the decimal text, which is "0" when there is no scope.
                    ipStruct.V6.Zone = (uint)(ipAddress.ScopeId);
                    ipStruct.V6.ZoneStr = ipAddress.ScopeId.ToString();
                    return true;
                case AddressFamily.InterNetwork:
                    Guard.Assert(addressBytes.Length == 4, "addressBytes.Length == 4");

                    ipStruct.Version = 4;
                    ipStruct.V4 = ((uint) addressBytes[0] << 24) + ((uint) addressBytes[1] << 16) + ((uint) addressBytes[2] << 8) + addressBytes[3];
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Accepts "address/prefix", or a bare address when allowDefaultMask is true, in which case
        /// the prefix covers the whole address.
        /// </summary>
        public static bool ParseMask(this IpMask result, string address, bool allowDefaultMask = true)
        {
            Guard.ArgumentIsNotNull(result);
            if (String.IsNullOrEmpty(address))
                return false;

            var existingAddress = new IP();
            var maskStrSplit = address.Split('/', StringSplitOptions.None);
            var strSplitLen = maskStrSplit.Length;
            if (strSplitLen == 0)
                return false;
            // When default masks are not allowed, text without a "/" fails.
            if (!allowDefaultMask && strSplitLen < 2)
                return false;
            var addressStr = maskStrSplit[0];
            if (!ParseAddress(existingAddress, addressStr))
                return false;

            var maskValueStr = strSplitLen >= 2 ? maskStrSplit[1] : GetDefaultAddressMask(existingAddress.Version);
            if (!Byte.TryParse(maskValueStr, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out var intResult))
                return false;

            // Result is only written after both the address and the prefix have parsed, so a
            // failed call leaves it unchanged.
            result.Version = existingAddress.Version;
            result.V4 = existingAddress.V4;
            result.V6.Hi = existingAddress.V6.Hi;
            result.V6.Lo = existingAddress.V6.Lo;
            result.V6.Zone = existingAddress.V6.Zone;
            result.V6.ZoneStr = existingAddress.V6.ZoneStr;
            result.Mask = intResult;
            return true;
        }

        public static string ConvertToString(this IP address)
        {
            switch (address.Version)
            {
                case 0:
                    return String.Empty;
                case 4:
                    return address.ConvertV4ToString();
                case 6:
                    return address.V6.ConvertV6ToString();
                default:
                    throw new UnexpectedValueException(address.Version);
            }
        }

        public static string ConvertToString(this IpMask mask)
        {
            switch (mask.Version)
            {
                case 0:
                    return String.Empty;
                case 4:
                    return mask.ConvertV4ToString();
                case 6:
                    return mask.ConvertV6ToString();
                default:
                    throw new UnexpectedValueException(mask.Version);
            }
        }

        public static string ConvertV4ToString(this IP address)
        {
            var addressStr = new IPAddress((long) address.V4.HostToNetworkOrder()).ToString();
            return addressStr;
        }

        public static string ConvertV6ToString(this IPv6 ipv6) => ipv6.ConvertV6ToIpAddress().ToString();


        public static string ConvertV4ToString(this IpMask mask) => $"{((IP) mask).ConvertV4ToString()}/{mask.Mask}";
        public static string ConvertV6ToString(this IpMask mask) => $"{mask.V6.ConvertV6ToString()}/{mask.Mask}";


        public static bool IsValid(this IP address) => address.Version == 4 || address.Version == 6;

        public static bool TryParseIpAddress(this String address, out IPAddress ipAddress) => IPAddress.TryParse(address, out ipAddress);

        /// <summary>
        /// Goes through the address text, so an IPv6 scope written as "%n" reaches the zone fields.
        /// </summary>
        public static IP ConvertToIpStruct(this IPAddress ip)
        {
            var ipStruct = new IP();
            ipStruct.ParseAddress(ip.ToString());
            return ipStruct;
        }
        public static IPAddress ConvertToIpAddress(this IP ip)
        {
            switch (ip.Version)
            {
                case 0:
                    // An unset address maps to 0.0.0.0.
                    return new IPAddress(0);
                case 4:
                    return new IPAddress((long) ip.V4.HostToNetworkOrder());
                case 6:
                    return ip.V6.ConvertV6ToIpAddress();
                default:
                    throw new UnexpectedValueException(ip.Version);
            }
        }

        private const string LoopbackAddressV4 = "127.0.0.1";
        private const string LoopbackAddressV6 = "::1";

        public static bool IsLoopbackAddress(this string address) => address == LoopbackAddressV4 ||
                                                                     address == LoopbackAddressV6;

        #region Private fields and methods

        /// <summary>
        /// The default prefix is the full address length, which stands for a single host.
        /// </summary>
        private static String GetDefaultAddressMask(byte version)
        {
            switch (version)
            {
                case 4:
                    return SingleIp4AddressMask;
                case 6:
                    return SingleIp6AddressMask;
                default:
                    throw new UnexpectedValueException(version);
            }
        }

        /// <summary>
        /// The casts through int keep the bit pattern, so the swap applies to all 32 bits.
        /// </summary>
        private static uint HostToNetworkOrder(this uint host) => (uint) IPAddress.HostToNetworkOrder((int) host);

        private static IPAddress ConvertV6ToIpAddress(this IPv6 ipv6)
        {
            // On little-endian hosts, reversing BitConverter's bytes gives most-significant-first
            // order, which undoes the packing done in ParseAddress.
            var addressBytes = BitConverter.GetBytes(ipv6.Hi).Reverse()
                .Concat(BitConverter.GetBytes(ipv6.Lo).Reverse()).ToArray();

            var ipScope = ipv6.Zone;
            // A zero Zone falls back to the text form; if that text does not parse, TryParse sets
            // ipScope to 0.
            if (ipScope == 0 && !String.IsNullOrEmpty(ipv6.ZoneStr))
                UInt32.TryParse(ipv6.ZoneStr, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out ipScope);

            return new IPAddress(addressBytes, ipScope);
        }

        private const string SingleIp4AddressMask = "32";
        private const string SingleIp6AddressMask = "128";

        #endregion
    }
}
