/*
 * Numbers Wi-Fi standards from 1 to 9, with Undefined as zero; WiGigAd sits at 2, between legacy
 * mode and Wifi1B.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui;

public enum WifiStandard : uint
{
    Undefined = 0u,
    Wifi0LegacyMode = 1u,
    WiGigAd = 2u,
    Wifi1B = 3u,
    Wifi2A = 4u,
    Wifi3G = 5u,
    Wifi4N = 6u,
    Wifi5Ac = 7u,
    Wifi6Ax = 8u,
    Wifi7Be = 9u
}
