/*
 * Builds a one-line OS description from the native OS name and version queries, or returns none if
 * either query has no value.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Ksde.UI.Services.Environment;

public static class LocalizedOsVersion
{
    public static Option<string> GetOsVersionString()
    {
        var osNameOption = OsVersionInfoProvider.GetOSName();
        var osVersionOption = OsVersionInfoProvider.GetOSVersion();

        if (!osVersionOption.HasValue || !osNameOption.HasValue)
        {
            return Option.None<string>();
        }

        // With Vendor "V", Name "N", Version "10", an empty Edition, Platform "x64", an empty
        // ServicePack and Build 123, the result is "V N 10 x64 Build 123".
        return Option.Some(
            string.Format(
                "{0} {1} {2}{3}{4}{5} Build {6}",
                osNameOption.Value.Vendor,
                osNameOption.Value.Name,
                osNameOption.Value.Version,
                osNameOption.Value.Edition.AddSpacePrefixIfNotEmpty(),
                osNameOption.Value.Platform.AddSpacePrefixIfNotEmpty(),
                osNameOption.Value.ServicePack.AddSpacePrefixIfNotEmpty(),
                osVersionOption.Value.Build));
    }

    /// <summary>
    /// Null or empty parts become empty strings, so a missing optional part leaves no double space.
    /// </summary>
    private static string AddSpacePrefixIfNotEmpty(this string value) =>
        string.IsNullOrEmpty(value) ? string.Empty : $" {value}";
}
