/*
 * Lists navigation targets as signed 32-bit values 0 to 22, with None as 0 and the default.
 * Explicit numbers keep each target's value fixed if members are reordered. A new unvalued target
 * after UcpProfilePage would get 23.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

namespace NorveVia.Platform.NativeInterop.Enums
{
    public enum KsdeNavigationTarget : Int32
    {
        None = 0,
        MainWindow = 1,
        SettingsWindow = 2,
        VpnConnect = 3,
        VpnDisconnect = 4,
        ToastAction = 5,
        UcpLogin = 6,
        IpmNews = 7,
        Exit = 8,
        LicenseWindow = 9,
        LearnMore = 10,
        OnlineHelp = 11,
        Support = 12,
        About = 13,
        MyDaldario = 14,
        ShowVpnConnectedWarning = 15,
        ShowTrafficLeakPreventionActiveWarning = 16,
        MacOsPage = 17,
        AndroidPage = 18,
        IosPage = 19,
        WindowsPage = 20,
        WhatsNew = 21,
        UcpProfilePage = 22
    }
}
