/*
 * Ties the KSVLA settings kind to one compatibility-layer settings instance and re-publishes every
 * completed save as a SettingsSaved event that carries the save result.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings.CompatibilityLayer;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;

namespace NorveVia.Kes.UI.Services.KSVLA;

using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA.Settings;

public sealed class KsvlaSettings : UnenablableCompatibilityLayerSettings<Settings>
{
    /// <summary>
    /// Passed to the base as the CompatibleSettingsId that identifies these settings.
    /// </summary>
    private const int InstanceId = 1735533727;

    public KsvlaSettings(
        ISettingsManagerStatisticsService statistics,
        ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
        Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
        : base(SettingsKind.KSVLA, statistics, compatibilityLayerSettingsManager, (CompatibleSettingsId)InstanceId,
            settingsSavedNotifier)
    {
    }

    public event EventHandler<SaveSettingsResultEventArgs> SettingsSaved;

    public override void OnSaveSettingsCompleted(
        ISettingsContainer settingsContainer,
        SaveSettingsResult saveResult)
    {
        base.OnSaveSettingsCompleted(settingsContainer, saveResult);
        // Runs after the base handler, so subscribers are notified only once the base has
        // processed the result; the null-conditional call makes having no subscribers harmless.
        SettingsSaved?.Invoke(this, new SaveSettingsResultEventArgs(saveResult));
    }
}
