namespace NorveVia.Platform.NativeInterop.Enums.Vpn;

/// <summary>
/// EditCountry is bit 0x1 here but 0x4 in SettingsModificationType. Convert the two types by name,
/// never by cast.
/// </summary>
[Flags]
public enum AdaptiveActionModificationType : uint
{
    None = 0,
    EditCountry          = 0x00000001, // An event changes the country selection setting of the Adaptive Connection feature.
    EditConnectionMode   = 0x00000002  // An event changes the connection setting of the Adaptive Connection feature.
}
