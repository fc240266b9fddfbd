/*
 * A reusable base for compatibility-layer settings of any EkaStruct type that cannot be switched
 * on or off. It forwards construction unchanged and makes Enabled throw whenever it is read or
 * written, while IEnableable.IsEnableSupported reports false.
 */
using System;

using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;

namespace NorveVia.Platform.UI.Shell.Services.Settings.Settings.CompatibilityLayer
{
    public class UnenablableCompatibilityLayerSettings<TSettings> : CompatibilityLayerSettings<TSettings>, IEnableable
        where TSettings : EkaStruct
    {
        /// <summary>
        /// Uses the four-argument base constructor, so no saved-notifier is supplied here.
        /// </summary>
        public UnenablableCompatibilityLayerSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager, CompatibleSettingsId settingsId)
            : base(settingsKind, statistics, compatibilityLayerSettingsManager, settingsId)
        {
        }

        #region IEnableable

        /// <inheritdoc/>
        public override bool Enabled
        {
            // The message includes SettingsId, so the exception names which settings were
            // accessed.
            get => throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings.");
            set => throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings.");
        }

        /// <inheritdoc/>
        bool IEnableable.IsEnableSupported => false;

        #endregion IEnableable
    }
}
