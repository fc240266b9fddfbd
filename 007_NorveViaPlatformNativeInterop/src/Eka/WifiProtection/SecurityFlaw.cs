/*
 * Numbers flaws in steps of ten, from 10 to 60; the value zero has no name.
 */
namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection;

public enum SecurityFlaw : uint
{
    NoPassword = 10u,
    PublicNetwork = 20u,
    WeakEncryption = 30u,
    PopularSSID = 40u,
    WPSAvailable = 50u,
    WeakPassword = 60u
}
