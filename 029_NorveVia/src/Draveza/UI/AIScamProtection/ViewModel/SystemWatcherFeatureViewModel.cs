/*
 * Runs the System Watcher feature's command from the component's current state. Stopped turns the
 * component on through its settings. Malfunction navigates to its settings tile. States that need
 * no action only log a warning. The settings are taken only when the feature is available and are
 * switched to bulk apply at construction, so edits take effect when ApplyChanges is called. The
 * command is disabled while initializing.
 */
using System;
using NorveVia.Kis.UI.AIScamProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;

namespace NorveVia.Kis.UI.AIScamProtection.ViewModel;

public sealed class SystemWatcherFeatureViewModel : BaseScamProtectionFeatureViewModelWithExtendedState<
    SystemWatcherStateProvider,
    ProtectionComponentExtendedState
>
{
    /// <summary>
    /// None when SystemWatcher is unavailable, which makes the turn-on action do nothing.
    /// </summary>
    private readonly Option<SystemWatcherSettings> _settings;
    private readonly Lazy<SettingsTileInfoMapper> _settingsTileInfoMapperProvider;

    public SystemWatcherFeatureViewModel(
        ISettingsManager settingsManager,
        IProductFeaturesProvider productFeaturesProvider,
        Lazy<SettingsTileInfoMapper> settingsTileInfoMapperProvider,
        SystemWatcherStateProvider systemWatcherStateProvider)
        : base(systemWatcherStateProvider)
    {
        Guard.ArgumentIsNotNull(settingsManager);
        Guard.ArgumentIsNotNull(productFeaturesProvider);

        // Do sets IsBulkApply on the settings once, here, and returns the same Option, which is
        // then stored.
        _settings = productFeaturesProvider.IsFeatureAvailable(FeatureId.SystemWatcher)
            ? Option.Some(settingsManager.SystemWatcherSettings).Do(s => s.IsBulkApply = true)
            : Option.None<SystemWatcherSettings>();
        _settingsTileInfoMapperProvider = Guard.EnsureArgumentIsNotNull(settingsTileInfoMapperProvider);
    }

    public override ProtectionComponentExtendedState ExtendedState => FeatureStateProvider.ExtendedState;

    protected override void ExecuteCommandForState(ProtectionComponentExtendedState extendedState)
    {
        switch (extendedState)
        {
            case ProtectionComponentExtendedState.Stopped:
                Tracer.TraceInformation("Turn on");
                // With bulk apply on, setting Enabled alone is not enough, and the following
                // ApplyChanges commits it.
                _settings.Do(settings =>
                {
                    settings.Enabled = true;
                    settings.ApplyChanges();
                });
                break;
            case ProtectionComponentExtendedState.Malfunction:
                Tracer.TraceInformation($"Task is in malfunction mode. Go to {SettingsTile.SystemWatcher} settings tile");
                // The mapper is created lazily on first use, and the returned navigation delegate
                // is invoked immediately.
                _settingsTileInfoMapperProvider.Value.GetNavigationAction(SettingsTile.SystemWatcher).Invoke();
                break;
            // These states have no command action and only log a warning.
            case ProtectionComponentExtendedState.Blocked:
            case ProtectionComponentExtendedState.Initializing:
            case ProtectionComponentExtendedState.Running:
                Tracer.TraceWarning($"Unexpected call for {extendedState} state");
                break;
            default:
                throw new UnexpectedValueException(extendedState);
        }
    }

    /// <summary>
    /// The command stays unavailable while Initializing, even if the base class allows it.
    /// </summary>
    protected override bool CanExecuteCommand()
    {
        return base.CanExecuteCommand() && ExtendedState != ProtectionComponentExtendedState.Initializing;
    }
}
