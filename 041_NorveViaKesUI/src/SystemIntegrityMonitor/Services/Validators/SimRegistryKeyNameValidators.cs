using NorveVia.UI.Platform.Services.Interactivity;
using System;
using System.Text.RegularExpressions;

namespace NorveVia.Kes.UI.SystemIntegrityMonitor.Services.Validators
{
    public static class SimRegistryKeyNameValidators
    {
        public static Func<string, RegistryKeyNameValidationError> IsValid = IsValidKeyName;

        private static RegistryKeyNameValidationError IsValidKeyName(
          string keyName)
        {
            // Blank is tested first, so null never reaches IsMatch, which throws on null, and
            // whitespace reports Empty.
            return string.IsNullOrWhiteSpace(keyName) ? RegistryKeyNameValidationError.Empty : (!_maskedKeyName.IsMatch(keyName) ? RegistryKeyNameValidationError.IncorrectFormat : RegistryKeyNameValidationError.None);
        }

        /// <summary>
        /// The root hive matches in any case; after it come backslash-separated non-empty parts (any
        /// characters but a backslash, so spaces and masks pass) and at most one trailing backslash,
        /// up to the end of the name.
        /// </summary>
        private static readonly Regex _maskedKeyName = new Regex("^(?i)(HKCR|HKLM|HKU|HKCC|HKEY_CLASSES_ROOT|HKEY_LOCAL_MACHINE|HKEY_USERS|HKEY_CURRENT_CONFIG)(\\\\[^\\\\]+)*\\\\?\\z", RegexOptions.Compiled);
    }
}
