/*
 * Numbers Wi-Fi security modes from 1 to 6, with Undefined as the zero default.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui;

public enum WifiSecurity : uint
{
    Undefined = 0u,
    NotProtected = 1u,
    WEP = 2u,
    WPA = 3u,
    WPA2Personal = 4u,
    WPA2Enterprise = 5u,
    WPA3 = 6u
}
