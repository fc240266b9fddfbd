/*
 * Runs the web anti-virus feature's command from the component's current state. A stopped
 * component is turned on by enabling its settings and applying them. A malfunctioning one sends
 * the user to its settings tile. The settings are captured at construction only when the
 * WebAntiVirus feature is available, so an unavailable feature makes turn-on do nothing. The
 * command is also disabled while the component is initializing.
 */
using System;
using NorveVia.Kis.UI.AIScamProtection.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Settings;
using WebAvSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings;

namespace NorveVia.Kis.UI.AIScamProtection.ViewModel;

public sealed class SafeBrowsingFeatureViewModel : BaseScamProtectionFeatureViewModelWithExtendedState<
    SafeBrowsingStateProvider,
    ProtectionComponentExtendedState
>
{
    /// <summary>
    /// Empty when WebAntiVirus is unavailable for this product. It is decided once in the
    /// constructor.
    /// </summary>
    private readonly Option<ICompatibilityLayerSettings<WebAvSettings>> _settings;
    /// <summary>
    /// Lazy, so the mapper is only resolved the first time a malfunction navigation runs.
    /// </summary>
    private readonly Lazy<SettingsTileInfoMapper> _settingsTileInfoMapperProvider;

    public SafeBrowsingFeatureViewModel(
        ISettingsManager settingsManager,
        IProductFeaturesProvider productFeaturesProvider,
        Lazy<SettingsTileInfoMapper> settingsTileInfoMapperProvider,
        SafeBrowsingStateProvider safeBrowsingStateProvider)
        : base(safeBrowsingStateProvider)
    {
        // These two are only checked, not stored, because both are used once in the constructor.
        Guard.ArgumentIsNotNull(settingsManager);
        Guard.ArgumentIsNotNull(productFeaturesProvider);

        _settings = productFeaturesProvider.IsFeatureAvailable(FeatureId.WebAntiVirus)
            ? Option.Some(settingsManager.WebAntivirusSettings)
            : Option.None<ICompatibilityLayerSettings<WebAvSettings>>();
        _settingsTileInfoMapperProvider = Guard.EnsureArgumentIsNotNull(settingsTileInfoMapperProvider);
    }

    public override ProtectionComponentExtendedState ExtendedState => FeatureStateProvider.ExtendedState;

    protected override void ExecuteCommandForState(ProtectionComponentExtendedState extendedState)
    {
        switch (extendedState)
        {
            case ProtectionComponentExtendedState.Stopped:
                Tracer.TraceInformation("Turn on");
                // When _settings is None, Do skips the delegate, so the command only logs. Enabled
                // is set before ApplyChanges so that the change being applied includes it.
                _settings.Do(settings =>
                {
                    settings.Enabled = true;
                    settings.ApplyChanges();
                });
                break;
            case ProtectionComponentExtendedState.Malfunction:
                Tracer.TraceInformation($"Task is in malfunction mode. Go to {SettingsTile.WebAntiVirus} settings tile");
                // Value creates the mapper on first use. GetNavigationAction returns a delegate
                // that is invoked at once.
                _settingsTileInfoMapperProvider.Value.GetNavigationAction(SettingsTile.WebAntiVirus).Invoke();
                break;
            // These states need no user action, so a call here only logs a warning.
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
    /// Both conditions must hold. The base may allow execution, yet Initializing still blocks it.
    /// </summary>
    protected override bool CanExecuteCommand()
    {
        return base.CanExecuteCommand() && ExtendedState != ProtectionComponentExtendedState.Initializing;
    }
}
