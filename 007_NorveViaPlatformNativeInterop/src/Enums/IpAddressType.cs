/*
 * Uses the IP version number as the value: ip4 is 4, ip6 is 6 and invalid is 0.
 */
namespace NorveVia.Platform.NativeInterop.Enums;

public enum IpAddressType
{
    invalid = 0,
    ip4 = 4,
    ip6 = 6
}
