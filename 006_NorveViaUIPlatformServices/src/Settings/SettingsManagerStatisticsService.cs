/*
 * Turns settings changes into UI statistics events by remembering, per settings kind, whether a
 * feature was on and comparing that with its state after a change. Init reads the starting enabled
 * state and stores it in a static dictionary that all instances share. SettingsChanged later reads
 * the new state, classifies the transition through CalcAction, and sends events through the
 * factory and sender. Composite settings objects fan out into several sub-kinds, and each sub-kind
 * has its own stored state and statistics feature. Init must run for a kind before SettingsChanged
 * reaches CalcAction for it, because the dictionary indexer throws on a missing key.
 */
using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings.RemoteControlDetection;
using NorveVia.UI.Platform.Services.Settings.UnwantedProductScan;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.UI.Platform.Services.Settings
{
    using EventAction = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction;

  [UiEventStatistics(Send = Send.Disable)]
  public sealed class SettingsManagerStatisticsService : ISettingsManagerStatisticsService
  {
    /// <summary>
    /// Both dependencies are required: the factory builds each settings-changed event and the
    /// sender dispatches it from LogEvent.
    /// </summary>
    public SettingsManagerStatisticsService(KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender)
    {
      Guard.ArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
      Guard.ArgumentIsNotNull(uiEventSender, nameof(uiEventSender));

      _uiEventFactory = uiEventFactory;
      _uiEventSender  = uiEventSender;
    }


    /// <summary>
    /// Records the enabled state a settings object has before any change, so later changes can be
    /// compared against it, and returns the same instance. Kinds with no statistics feature pass
    /// through untouched. Calling Init again for a kind overwrites its stored state and never adds
    /// a duplicate, since assignment goes through the dictionary indexer.
    /// </summary>
    public T Init<T>(T settings) where T : class, ISupportStatistics
    {
      var kind = settings.SettingsKind;

      if (!IsSettingsStatisticsSupported(kind))
        return settings;

      // The dictionary is static, so this lock guards it across all instances and against
      // CalcAction running at the same time.
      lock (_settingsEnabledHandlers)
      {
        // Composite kinds store a state per sub-kind, matching the sub-kinds SettingsChanged later
        // feeds to CalcAction. For example, ApplicationSettings stores five entries: battery
        // saver, gaming mode, DnD mode, hard drive scanner and adware removal.
        switch (kind)
        {
          case SettingsKind.DiskSpaceNotificationSettings:
            SettingsEnabledState(settings, SettingsKind.DuplicateFilesSettings);
            SettingsEnabledState(settings, SettingsKind.LargeFilesSettings);
            break;

          case SettingsKind.ExclusionsSettings:
            SettingsEnabledState(settings, SettingsKind.SpywareProtectionSettings);
            SettingsEnabledState(settings, SettingsKind.SpywareOtherProtectionSettings);
            break;

          case SettingsKind.ApplicationSettings:
            SettingsEnabledState(settings, SettingsKind.BatterySaverSettings);
            SettingsEnabledState(settings, SettingsKind.GamingModeSettings);
            SettingsEnabledState(settings, SettingsKind.DnDModeSettings);
            SettingsEnabledState(settings, SettingsKind.HardDriveScannerSettings);
            SettingsEnabledState(settings, SettingsKind.AdwareRemovalSettings);
            break;

          case SettingsKind.ApplicationControlSettingsOverFacade:
            SettingsEnabledState(settings, SettingsKind.ApplicationControlSettingsOverFacade);
            SettingsEnabledState(settings, SettingsKind.AiAgentsControlSettings);
            break;

          default:
            // Any other supported kind stores its own state read from IEnableable, or null when
            // that state cannot be read.
            _settingsEnabledHandlers[kind] = TryGetEnabled(settings);
            break;
        }
      }

      return settings;
    }


    /// <summary>
    /// Reads the state for one sub-kind through the kind-aware TryGetEnabled, and callers must
    /// already hold the lock on the dictionary.
    /// </summary>
    private static void SettingsEnabledState<T>(T settings, SettingsKind kind)
      where T : class, ISupportStatistics
      =>
      _settingsEnabledHandlers[kind] = TryGetEnabled(settings, kind);


    /// <summary>
    /// Sends statistics for a settings object after it changed. For composite kinds, each sub-kind
    /// sends its own events only when its enabled state actually moved, followed by generic
    /// SettingsChanged events. For example, if battery saver went from off to on,
    /// BatterySaverSettings gets SettingsChangedValue then SettingsChanged, and
    /// SettingsGeneralUniversal gets one SettingsChanged.
    /// </summary>
    public void SettingsChanged(ISupportStatistics settings)
    {
      _trace.TraceInformation($"SettingsChanged({settings.SettingsKind})");

      switch (settings.SettingsKind)
      {
        case SettingsKind.ExclusionsSettings:
        {
          TriggersCalcAndLogEvent(SettingsKind.SpywareProtectionSettings, UiStatisticsFeature.AntivirusSettingsStalkerware, settings);
          TriggersCalcAndLogEvent(SettingsKind.SpywareOtherProtectionSettings, UiStatisticsFeature.AntivirusSettingsSpywareOther, settings);

          // Both exclusion features always get a generic event, whether or not the transition
          // events above fired.
          LogEvent(settings.SettingsKind, EventAction.SettingsChanged, UiStatisticsFeature.AntivirusSettingsStalkerware);
          LogEvent(settings.SettingsKind, EventAction.SettingsChanged, UiStatisticsFeature.AntivirusSettingsSpywareOther);
        }
        break;

        case SettingsKind.DiskSpaceNotificationSettings:
        {
          TriggersCalcAndLogEvent(SettingsKind.DuplicateFilesSettings, UiStatisticsFeature.SettingsAdvancedVulnerabilities, settings);
          // Both disk space sub-kinds report under the same statistics feature, so a transition in
          // each sends two pairs of events to that feature.
          TriggersCalcAndLogEvent(SettingsKind.LargeFilesSettings, UiStatisticsFeature.SettingsAdvancedVulnerabilities, settings);

          LogEvent(settings.SettingsKind, EventAction.SettingsChanged, UiStatisticsFeature.SettingsGeneralUniversal);
        }
        break;

        case SettingsKind.ApplicationSettings:
        {
          TriggersCalcAndLogEvent(SettingsKind.BatterySaverSettings, UiStatisticsFeature.BatterySaverSettings, settings);
          TriggersCalcAndLogEvent(SettingsKind.HardDriveScannerSettings, UiStatisticsFeature.HardDriveScanner, settings);
          TriggersCalcAndLogEvent(SettingsKind.DnDModeSettings, UiStatisticsFeature.NeverDisturbSettings, settings);
          TriggersCalcAndLogEvent(SettingsKind.GamingModeSettings, UiStatisticsFeature.KeepGameNoInterruptionsSettings, settings);
          TriggersCalcAndLogEvent(SettingsKind.AdwareRemovalSettings, UiStatisticsFeature.AdwareRemovalSettings, settings);

          LogEvent(settings.SettingsKind, EventAction.SettingsChanged, UiStatisticsFeature.SettingsGeneralUniversal);
        }
        break;

        case SettingsKind.ApplicationControlSettingsOverFacade:
        {
          // The facade kind itself is not compared against its stored state here; only its AI
          // agents sub-kind goes through CalcAction.
          LogEvent(settings.SettingsKind, EventAction.SettingsChanged, UiStatisticsFeature.FileMonitorSettings);
          TriggersCalcAndLogEvent(SettingsKind.AiAgentsControlSettings, UiStatisticsFeature.AiAgentsControlSettings, settings);
        }
        break;

        default:
        {
          // Unsupported kinds were never stored by Init, so returning here also keeps CalcAction
          // from looking up a missing key.
          if (!IsSettingsStatisticsSupported(settings.SettingsKind))
            return;

          // Single kinds always log: CalcAction chooses the specific action, and LogEvent adds the
          // generic one when needed.
          LogEvent(settings.SettingsKind, CalcAction(settings.SettingsKind, settings), SettingsKindToStatisticsFeature(settings.SettingsKind));
        }
        break;
      }
    }


    /// <summary>
    /// Reads the enabled flag for a given sub-kind, matching the settings object's concrete type
    /// first and the kind second. Cases are tried in order, so a controller type matches before the
    /// interface cases whatever the kind is. Any exception is turned into null, which CalcAction
    /// treats as an unknown state. This includes UnexpectedValueException for a kind the matched
    /// type does not carry.
    /// </summary>
    private static bool? TryGetEnabled(ISupportStatistics settings, SettingsKind kind)
    {
      try
      {
        switch ((settings, kind))
        {
          // SettingsController'ы, обязатлеьно попытаться извлечь enabled напрямую без
          // получения ICompatibilityLayerSettings и использованием GetSettings, т.к. GetSettings в
          // (SettingsController).GetSettingsRuntimeExceptionWithoutData() вызывает исключения
          case (UnwantedProductScanSettingsController settingsController, _):
            // The unwanted product scan controller has one flag, so the kind is ignored.
            return settingsController.GetSettings().IsAutoScanEnabled;

          case (DiskSpaceNotificationSettingsController settingsController, _):
            return kind switch
            {
              SettingsKind.DuplicateFilesSettings => settingsController.GetSettings().IsDuplicateFilesAutoScanEnabled,
              SettingsKind.LargeFilesSettings     => settingsController.GetSettings().IsLargeFilesAutoScanEnabled,
              _                                   => throw new UnexpectedValueException(kind, nameof(kind))
            };

          case (ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings> s, _):
            return kind switch
            {
              SettingsKind.SpywareProtectionSettings      => s.GetSettings().Threats.Stalkerware.Value,
              SettingsKind.SpywareOtherProtectionSettings => s.GetSettings().Threats.Other.Value,
              _                                           => throw new UnexpectedValueException(kind, nameof(kind))
            };

          case (ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> s, _):
            return kind switch
            {
              SettingsKind.DnDModeSettings          => s.GetSettings().Performance.EnableDndMode.Value,
              SettingsKind.GamingModeSettings       => s.GetSettings().Performance.EnableGamingMode.Value,
              SettingsKind.BatterySaverSettings     => s.GetSettings().Performance.EnableBatterySafeMode.Value,
              SettingsKind.HardDriveScannerSettings => s.GetSettings().Performance.EnableHardDriveHealthScan.Value,
              SettingsKind.AdwareRemovalSettings    => s.GetSettings().UserInteraction.DeleteSuspicious.Value,
              _                                     => throw new UnexpectedValueException(kind, nameof(kind))
            };

          // The deferred HIPS settings match only when asked for the AI agents sub-kind; for any
          // other kind the tuple falls through to the general case.
          case (ISettingsWithDeferred<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings> s, SettingsKind.AiAgentsControlSettings):
            return s.GetSettings().AiAgentsCategorizationEnabled;

          default:
            // Общий случай
            Guard.Assert(kind == settings.SettingsKind);
            // Only a settings object asked about its own kind is expected here, and its state
            // comes from IEnableable.
            return TryGetEnabled(settings);
        }
      }
      catch (Exception)
      {
        return null;
      }
    }


    /// <summary>
    /// Returns null when the object is not IEnableable, when it does not support enabling, or when
    /// reading the flag throws.
    /// </summary>
    private static bool? TryGetEnabled(ISupportStatistics settings)
    {
      try
      {
        if (settings is IEnableable s)
          return s.IsEnableSupported
                   ? s.Enabled
                   : null;

        return null;
      }
      catch (Exception)
      {
        return null;
      }
    }


    /// <summary>
    /// Classifies the change in one kind's enabled state and stores the new state, so the next
    /// change is compared with this one. The kind must already be in the dictionary, because a
    /// missing key makes the indexer throw KeyNotFoundException. For example, a stored true with a
    /// new false returns SettingsChangedStatus and leaves false in the dictionary.
    /// </summary>
    private EventAction CalcAction(SettingsKind kind, ISupportStatistics settings)
    {
      lock (_settingsEnabledHandlers)
      {
        var oldEnabled = _settingsEnabledHandlers[kind];
        var newEnabled = TryGetEnabled(settings, kind);

        // On to off gives SettingsChangedStatus, and off to on gives SettingsChangedValue. Every
        // other pair gives plain SettingsChanged, including a stored null or off staying off. A
        // new null after true also counts as unchanged, so an unreadable state never reports a
        // switch-off.
        var action = oldEnabled switch
        {
          true when newEnabled is true or null => EventAction.SettingsChanged,       // всегда было вкл.
          true when newEnabled is false        => EventAction.SettingsChangedStatus, // было вкл.

          false when newEnabled is true => EventAction.SettingsChangedValue,         // было неактивно, включили

          _ => EventAction.SettingsChanged,
        };

        _trace.TraceInformation($"getEventAction({kind}) => oldEnabled={oldEnabled} newEnabled={newEnabled} action={action}");

        // The new state is stored even when it is null. After an unreadable read, the next
        // transition therefore starts from an unknown state and logs only SettingsChanged.
        _settingsEnabledHandlers[kind] = newEnabled;
        return action;
      }
    }



    /// <summary>
    /// Maps each settings kind to its statistics flags and feature; the feature decides whether the
    /// kind is supported and where its events are reported. Kinds not listed get None, which makes
    /// them unsupported. Sub-kinds such as BatterySaverSettings or DuplicateFilesSettings are
    /// absent, so they are reached only through their composite kind.
    /// </summary>
    private static (bool IsAutonomous, bool HasWrapper, UiStatisticsFeature WrapperSettingsKind) StatisticsInfo(SettingsKind kind)
      =>
      kind switch
      {
        SettingsKind.UpdaterSettings                      => (false, true, UiStatisticsFeature.UpdateCheckerSettings          ),
        SettingsKind.DoNotTrackSettings                   => (true,  true, UiStatisticsFeature.SafeSurfingSettingsDoNotTrack  ),
        SettingsKind.AntiFingerprintingSettings           => (true,  true, UiStatisticsFeature.SafeSurfingSettingsFingerprint ),
        SettingsKind.SafeMoneySettings                    => (true,  true, UiStatisticsFeature.SafeSurfingSettingsSafeMoney   ),
        SettingsKind.WebControlSettings                   => (true,  true, UiStatisticsFeature.SafeSurfingSettingsWebControl  ),
        SettingsKind.AudioVideoDeviceControlSettings      => (true,  true, UiStatisticsFeature.SafeSurfingSettingsWebControl  ),
        SettingsKind.AntiBannerSettings                   => (true,  true, UiStatisticsFeature.SafeSurfingSettingsAntiBanner  ),
        SettingsKind.ApplicationControlSettingsOverFacade => (false, true, UiStatisticsFeature.FileMonitorSettings            ),
        SettingsKind.ApplicationControlSettings           => (true,  true, UiStatisticsFeature.FileMonitorSettings            ),
        SettingsKind.FirewallSettings                     => (true,  true, UiStatisticsFeature.FirewallSettings               ),
        SettingsKind.PatchManagementSettings              => (true,  true, UiStatisticsFeature.SettingsAdvancedVulnerabilities),
        SettingsKind.NetworkWatcherSettings               => (true,  true, UiStatisticsFeature.SettingsAdvancedVulnerabilities),
        SettingsKind.CompromisedAccountsSettings          => (true,  true, UiStatisticsFeature.CompromisedAccountsSettings    ),
        SettingsKind.UnwantedProductScanSettings          => (false, true, UiStatisticsFeature.SettingsAdvancedVulnerabilities),
        SettingsKind.AntiTheftSettings                    => (true,  true, UiStatisticsFeature.SettingsAntiTheft              ),
        SettingsKind.AiAgentsControlSettings              => (true,  true, UiStatisticsFeature.AiAgentsControlSettings        ),

        SettingsKind.ExclusionsSettings              => (true, false, UiStatisticsFeature.AntivirusSettingsStalkerware   ),
        SettingsKind.ApplicationSettings             => (true, false, UiStatisticsFeature.BatterySaverSettings           ),
        SettingsKind.DiskSpaceNotificationSettings   => (true, false, UiStatisticsFeature.SettingsAdvancedVulnerabilities),
        SettingsKind.SpeedUpComputerSettings         => (true, false, UiStatisticsFeature.SettingsAdvancedVulnerabilities),
        SettingsKind.QuickStartupSettings            => (true, false, UiStatisticsFeature.SettingsAdvancedVulnerabilities),
        SettingsKind.RemoteControlDetectionSettings  => (true, false, UiStatisticsFeature.RemoteAccessControl            ),

        _ => (false, false, UiStatisticsFeature.None),
      };


    /// <summary>
    /// A kind is supported exactly when its table entry has a feature other than None.
    /// </summary>
    private static bool IsSettingsStatisticsSupported(SettingsKind kind)
      =>
      SettingsKindToStatisticsFeature(kind) != UiStatisticsFeature.None;

    private static UiStatisticsFeature SettingsKindToStatisticsFeature(SettingsKind kind)
      =>
      StatisticsInfo(kind).WrapperSettingsKind;


    /// <summary>
    /// Sends one settings-changed event that carries the kind and action as extra enum values. Any
    /// action other than SettingsChanged is followed by a recursive call that sends a plain
    /// SettingsChanged for the same kind and feature. That call stops after one level because its
    /// own action is SettingsChanged.
    /// </summary>
    private void LogEvent(SettingsKind kind, EventAction action, UiStatisticsFeature statisticsFeature)
    {
      var settingsChangedEvent = _uiEventFactory.CreateSettingsChangedEvent(action, statisticsFeature, b => { b.AppendEnum(kind); b.AppendAdditionalEnum(action); });

      _uiEventSender.Send(settingsChangedEvent);

      if (action != EventAction.SettingsChanged)
        LogEvent(kind, EventAction.SettingsChanged, statisticsFeature);
    }


    /// <summary>
    /// Runs CalcAction for a sub-kind, which also updates its stored state, and sends events only
    /// when the state moved. An unchanged or unknown state sends nothing for that sub-kind.
    /// </summary>
    private void TriggersCalcAndLogEvent(SettingsKind settingsKind, UiStatisticsFeature statisticsFeature, ISupportStatistics settings)
    {
      var action = CalcAction(settingsKind, settings);
      if (action != EventAction.SettingsChanged)
        LogEvent(settingsKind, action, statisticsFeature);
    }


    /// <summary>
    /// Holds the last known enabled state for each settings kind and is shared by every instance
    /// because it is static. Null means the state was not readable or not supported. Init and
    /// CalcAction write it while holding a lock on the dictionary itself.
    /// </summary>
    private static readonly Dictionary<SettingsKind, bool?> _settingsEnabledHandlers = new ();
    private static readonly ComponentTracer _trace = ComponentTracer.Get(nameof(SettingsManagerStatisticsService));

    private readonly KisUiEventFactory                _uiEventFactory;
    private readonly IUiEventSender                   _uiEventSender;
  }
}
