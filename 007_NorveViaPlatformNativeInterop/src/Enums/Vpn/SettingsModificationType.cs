using System;
namespace NorveVia.Platform.NativeInterop.Enums.Vpn;

/// <summary>
/// Add and Delete take the two low bits, which moves EditCountry and EditConnectionMode to 0x4 and
/// 0x8.
/// </summary>
[Flags]
public enum SettingsModificationType : uint
{
    None = 0,
    Add                 = 0x00000001, // An event adds a temporary target website to the Adaptive Connection temporary list.
    Delete              = 0x00000002, // An event deletes a temporary target website from the Adaptive Connection temporary list.
    EditCountry         = 0x00000004, // An event changes the country selection setting of the Adaptive Connection feature.
    EditConnectionMode  = 0x00000008  // An event changes the connection setting of the Adaptive Connection feature.
}
