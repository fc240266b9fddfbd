/*
 * Builds a checker that accepts a registry key only if it starts with a permitted root key,
 * matches a backslash-separated pattern of at most 255 characters, and contains none of the
 * rejected wildcard sequences.
 */
using System.Text.RegularExpressions;

namespace NorveVia.UI.Core.Validation.Registry;

internal sealed class RegistryKeyCheckerFactory
{
    public Func<string, Func<List<string>>, RegistryKeyValidationError> RegistryKeyChecker = GetRegistryKeyChecker;

    private static RegistryKeyValidationError GetRegistryKeyChecker(string key, Func<List<string>> permittedRootKeys)
    {
        if (key.IsNullOrWhiteSpace()) return RegistryKeyValidationError.Empty;

        // RootKeysTag is replaced by the root keys joined with '|'; with roots HKLM and HKCU,
        // 'HKCU\Software\App' matches, while an empty segment such as 'HKCU\\App' does not.
        var format = @"^(?=.{1,255}$)(RootKeysTag)((\\{0,1}\z)|(\\{1}([^\\]+|\z))+)$";
        format = format.Replace("RootKeysTag", string.Join("|", permittedRootKeys()));

        var regex = new Regex(format, RegexOptions.IgnoreCase | RegexOptions.Singleline);

        return regex.IsMatch(key) && ValidateRegistryKeyComponents(key) ? RegistryKeyValidationError.Ok : RegistryKeyValidationError.InvalidFormat;
    }

    internal static bool ValidateRegistryKeyComponents(string component)
    {
        var dropPatterns = new[] { "***", "?*", "*?" };
        foreach (var dropPattern in dropPatterns)
        {
            if (component.Contains(dropPattern, StringComparison.Ordinal)) return false;
        }
        return true;
    }
}
