/*
 * Holds navigation parameter strings. The key gets the class name and a dot as a prefix, giving
 * "InterfaceSettingsParameters.SettingsSectionParameter", while the section value has no prefix.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    public static class InterfaceSettingsParameters
    {
        public static readonly string Prefix = nameof(InterfaceSettingsParameters) + ".";

        /// <summary>
        /// Prefix must stay declared above this field, because static initializers run in textual
        /// order.
        /// </summary>
        public static readonly string SettingsSectionParameter = Prefix + nameof(SettingsSectionParameter);

        public static readonly string PasswordProtectionSection = nameof(PasswordProtectionSection);
    }
}
