/*
 * Treats password protection as on only when login, password hash and salt are all non-empty. A
 * null or empty value in any one of them makes IsEnabled return false, and a null argument is
 * rejected by the guard.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Settings
{
    public static class PasswordProtectionExtensions
    {
        public static bool IsEnabled(this PasswordProtection passwordProtection)
        {
            Guard.ArgumentIsNotNull(passwordProtection, nameof(passwordProtection));

            return !string.IsNullOrEmpty(passwordProtection.Login.Value) &&
                !string.IsNullOrEmpty(passwordProtection.PasswordHash.Value) &&
                !string.IsNullOrEmpty(passwordProtection.PasswordSalt.Value);
        }
    }
}
