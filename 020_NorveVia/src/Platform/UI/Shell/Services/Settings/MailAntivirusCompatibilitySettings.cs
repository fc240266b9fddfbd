/*
 * Handles mail antivirus compatibility settings, whose on/off flag is read and written through the
 * getter and setter delegates given to the base class. On save completion, an Error result first
 * discards the pending edits and then forwards the notification to the base handler. Any other
 * result forwards it directly, keeping the edits.
 */
using System;
using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;

namespace NorveVia.Platform.UI.Shell.Services.Settings
{
    using MailAvSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.Settings;

    public sealed class MailAntivirusCompatibilitySettings : EnablableCompatibilitySettings<MailAvSettings>
    {
        /// <summary>
        /// The delegates choose which field of the MailAv struct counts as "enabled". They are
        /// forwarded to the base unchanged, and this class never calls them itself.
        /// </summary>
        public MailAntivirusCompatibilitySettings(SettingsKind settingsKind,
                                                  ISettingsManagerStatisticsService statistics,
                                                  ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
                                                  CompatibleSettingsId settingsId,
                                                  Func<MailAvSettings, bool> enabledPropertyGetter,
                                                  Action<MailAvSettings, bool> enabledPropertySetter)
                : base(settingsKind, statistics, compatibilityLayerSettingsManager, settingsId, enabledPropertyGetter, enabledPropertySetter)
        {
        }

        public override void OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult)
        {
            // Only an Error result rolls back; any other result keeps the edited values.
            if (saveResult == SaveSettingsResult.Error)
            {
                // The edits are reverted before the base handler runs, so on Error the base sees
                // the rolled-back values.
                RevertChanges();
            }
            // The base handler runs for every save result, including Error.
            base.OnSaveSettingsCompleted(settingsContainer, saveResult);
        }
    }
} 
