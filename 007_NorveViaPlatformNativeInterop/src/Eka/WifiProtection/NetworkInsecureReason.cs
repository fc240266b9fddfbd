/*
 * Names why a network is flagged, numbered 0 to 2 in declaration order.
 */
namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection;

public enum NetworkInsecureReason : uint
{
    NetworkWithSecureProtocol,
    NetworkWithInsecureProtocol,
    HomeNetworkWithPopularSsid
}
