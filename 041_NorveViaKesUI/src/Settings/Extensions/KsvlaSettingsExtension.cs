/*
 * Reports whether the Viis connection target is unset. It treats a null or empty address, or a
 * port of zero, as missing. Either gap alone is enough to count the settings as not configured.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA;
using NorveVia.UI.Framework.Guards;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kes.UI.Settings.Extensions
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings;
    public static class KsvlaSettingsExtension
    {
        #region Public static methods

        /// <summary>
        /// Check in settings that viis settings aren't specified
        /// </summary>
        static public bool AreViisSettingsNotConfigured([NotNull] this NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings settings)
        {
            Guard.ArgumentIsNotNull(settings);
            // Example: a non-empty address with port 0 still returns true. Only a non-empty
            // address together with a non-zero port gives false.
            return string.IsNullOrEmpty(settings.ViisAddress.Value) || settings.ViisPort.Value == 0;
        }

        #endregion
    }
}
