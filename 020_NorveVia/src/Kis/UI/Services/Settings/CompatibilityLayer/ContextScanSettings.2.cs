/*
 * Wires the context scan's compatibility-layer settings into the shared base class by passing a
 * fixed settings kind, a compatible settings identifier and a lazily resolved saved-notifier. The
 * class opts out of the enable toggle: it reports the toggle as unsupported and rejects every read
 * or write of Enabled.
 */
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;

namespace NorveVia.Kis.UI.Services.Settings.CompatibilityLayer
{
    public sealed class ContextScanSettings : CompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan.Settings>, IEnableable
    {
        /// <summary>
        /// The context scan's compatibility-layer settings, which the scan settings controller factory
        /// takes from the container.
        /// </summary>
        public ContextScanSettings(
            ISettingsManagerStatisticsService statistics,
            NorveVia.UI.Platform.Services.Settings.CompatibilityLayer.ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
            System.Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(SettingsKind.ContextScanSettings, statistics, compatibilityLayerSettingsManager,
                NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.CompatibleSettingsId.ContextScan, settingsSavedNotifier)
        {
        }

        #region IEnableable

        /// <summary>
        /// Callers holding an IEnableable should check this flag first, because Enabled below
        /// throws on both get and set.
        /// </summary>
        bool IEnableable.IsEnableSupported => false;

        public override bool Enabled
        {
            // Neither accessor touches stored settings; any access fails with
            // NotSupportedException.
            get => throw new System.NotSupportedException();
            set => throw new System.NotSupportedException();
        }

        #endregion
    }
}
