/*
 * Gives names to IP protocol numbers from the IP header. All and Unsupported take the two ends of
 * the one-byte range, 0 and 255.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    public enum NetworkProtocol : uint
    {
        All = 0,
        ICMP = 1,
        IGMP = 2,
        TCP = 6,
        UDP = 17,
        GRE = 47,
        ICMPV6 = 58,
        Unsupported = 255
    }
}
