/*
 * Holds placeholder tokens and a localization key for the default vault, and a settings path built
 * by appending \Encryption to the current-user product path.
 */
namespace NorveVia.Kis.UI.Encryption.Common
{
    public class Constants
    {
        public const string DefaultVaultLocationKey = @"%DefaultVaultLocation%";
        public const string DefaultVaultSizeKey = @"%DefaultVaultSize%";
        public const string DefaultVaultNameLocalizationKey = "DefaultVaultName";
        public static string UserSettingsPath = global::NorveVia.UI.Platform.Services.Constants.CurrentUserProductRegistryPath + @"\Encryption";
    }
}
