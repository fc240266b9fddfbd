/*
 * Lists securing types. Unknown is 0 and the default, Secure is 1 and Unsecure is 2.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
    public enum SecuringType : uint
    {
        Unknown = 0,
        Secure = 1,
        Unsecure = 2,
    }
}
