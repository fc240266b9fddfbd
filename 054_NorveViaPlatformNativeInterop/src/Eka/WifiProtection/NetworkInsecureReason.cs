/*
 * Lists why a network counts as insecure, numbered 0 to 2. The secure-protocol case is 0 and so
 * the default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
    public enum NetworkInsecureReason : uint
    {
        NetworkWithSecureProtocol = 0,
        NetworkWithInsecureProtocol = 1,
        HomeNetworkWithPopularSsid = 2,
    }
}
