/*
 * Builds registry paths under the current-user hive by prefixing HKEY_CURRENT_USER\\ to product
 * paths taken from NativeConstants. These values are computed once, when the class is first used.
 */
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Ksde.UI;

public static class Constants
{
    public const string HiveName = "HKEY_CURRENT_USER\\";
    public static string CurrentUserProductRegistryPath = $"{HiveName}{NativeConstants.ProductRegistryPath}";
    public static string CurrentUserHivePath = $"{HiveName}{NativeConstants.VerProductRegistryPath}";
    public static string CurrentGuiHivePath = $"{HiveName}{NativeConstants.CurrentUserProductSettingsSubkey}";
    public static string ZennonixProductNameFromReg = "zennonix";
}
