using NorveVia.Platform.NativeInterop;

namespace NorveVia.Kis.UI.Services;

/// <summary>
/// The task profiles the settings manager binds its profile settings to. Network protection and
/// HIPS rules are the firewall's and application control's profiles, which together make up the
/// firewall settings (CHipsSettings).
/// </summary>
internal static class ProfileNames
{
    public const ProfileName PARENTAL_CONTROL_NAME = ProfileName.ParentalControl;
    public const ProfileName FILE_ANTIVIRUS_NAME = ProfileName.FileAntiVirus;
    public const ProfileName PATCH_MANAGEMENT = ProfileName.PatchManagement;
    public const ProfileName NETWORK_PROTECTION = ProfileName.Firewall;
    public const ProfileName HIPS_RULES = ProfileName.ApplicationControl;
}
