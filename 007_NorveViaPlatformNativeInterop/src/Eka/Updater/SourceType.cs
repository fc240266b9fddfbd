namespace NorveVia.Platform.NativeInterop.Eka.Updater;

/// <summary>
/// NorveVia is explicitly set to 2, the same value as NorveViaInsecure, and every member after it
/// continues counting from 2.
/// </summary>
public enum SourceType : uint
{
    SecurityCenter,
    SecurityCenterMaster,
    NorveViaInsecure,
    NorveVia = 2u,
    URL,
    Local,
    LocalTrusted,
    KLURL,
    NorveViaSecure,
    DaldarioDeliveryOptimization
}
