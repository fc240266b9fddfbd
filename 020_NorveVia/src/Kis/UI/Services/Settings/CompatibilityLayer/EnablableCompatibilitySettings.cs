using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;

namespace NorveVia.Kis.UI.Services.Settings.CompatibilityLayer
{
    /// <summary>
    /// Compatibility settings with an on/off switch: Enabled reads and writes the flag inside
    /// TSettings through the getter and setter the caller hands in. A write changes a copy of the
    /// current settings, which becomes the current settings as any other edit does.
    /// </summary>
    public class EnablableCompatibilitySettings<TSettings> : CompatibilityLayerSettings<TSettings>, IEnableable
        where TSettings : EkaStruct
    {
        private readonly Func<TSettings, bool> _enabledPropertyGetter;
        private readonly Action<TSettings, bool> _enabledPropertySetter;

        public EnablableCompatibilitySettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
            CompatibleSettingsId settingsId,
            Func<TSettings, bool> enabledPropertyGetter,
            Action<TSettings, bool> enabledPropertySetter,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier = null)
            : base(settingsKind, statistics, compatibilityLayerSettingsManager, settingsId, settingsSavedNotifier)
        {
            _enabledPropertyGetter = Guard.EnsureArgumentIsNotNull(enabledPropertyGetter);
            _enabledPropertySetter = Guard.EnsureArgumentIsNotNull(enabledPropertySetter);
        }

        public override bool Enabled
        {
            get => _enabledPropertyGetter(GetSettings());
            set => Apply(settings =>
            {
                var changed = settings.DeepCopy();
                _enabledPropertySetter(changed, value);
                return changed;
            });
        }
    }
}
