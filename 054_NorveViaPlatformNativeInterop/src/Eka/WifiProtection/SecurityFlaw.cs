/*
 * Lists Wi-Fi security flaws in steps of ten, from 10 to 60. Nothing is 0, so
 * default(SecurityFlaw) is unnamed.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
    public enum SecurityFlaw : uint
    {
        NoPassword = 10,
        PublicNetwork = 20,
        WeakEncryption = 30,
        PopularSSID = 40,
        WPSAvailable = 50,
        WeakPassword = 60,
    }
}
