/*
 * Edits single fields of the Ids Settings object for the network attack blocker profile. Each
 * public method builds a lambda that writes one field and passes it, with the caller's current
 * settings, to the inherited Apply. The constructor only forwards its dependencies and adds the
 * profile name.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings;

/// <summary>
/// Settings for network attack blocking, bound to the network attack blocker profile, so changes go
/// through the task manager and not a service.
/// </summary>
public sealed class NetworkAttackBlockerSettings : MonitoringTaskSettingsBase<Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.Settings>
{
  /// <summary>
  /// The native ProfileName value is converted to its string form before it reaches the base
  /// constructor.
  /// </summary>
  public NetworkAttackBlockerSettings(
    SettingsKind settingsKind,
    ISettingsManagerStatisticsService statistics,
    ITaskManager taskManager,
    ITaskConfigurationEventsSubscription configurationEventsSubscription,
    TaskModifiersHolder taskSettingModifiersHolder,
    Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
    : base(settingsKind, statistics, taskManager, configurationEventsSubscription, ProfileNameConverter.NativeNameToString(ProfileName.NetworkAttackBlocker), taskSettingModifiersHolder, settingsSavedNotifier) { }

  public void EnableBan(bool isBanEnabled, Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.Settings currentSettings)
  {
    this.Apply(settings => settings.EnableBan = isBanEnabled, currentSettings);
  }

  /// <summary>
  /// The timeout is unsigned, so a negative value cannot reach the settings; no unit or range check
  /// is applied here.
  /// </summary>
  public void SetBanTimeout(uint banTimeout, Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids.Settings currentSettings)
  {
    this.Apply(settings => settings.BanTimeout = banTimeout, currentSettings);
  }
}
