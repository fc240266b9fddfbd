/*
 * Card for intrusion prevention, bound to the HIPS feature. If the HIPS availability check passes
 * at construction, it keeps the application control profile settings. While the card is active, it
 * raises IsApplicationControlEnabled again on each change to those settings. Its command opens the
 * application manager window when application control is enabled, and the application control
 * settings page otherwise; it runs only while the feature is not blocked.
 */
using System;
using System.Windows.Input;

using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public sealed class IntrusionPreventionTechnologyViewModel : FeatureBoundTechnologyViewModel
{
    public ICommand NavigateToApplicationManagerCommand { get; init; }

    /// <summary>
    /// Null when HIPS was unavailable at construction; the check is not repeated later.
    /// </summary>
    private readonly PragueProfileSettings<CHipsSettings> _hipsSettings;
    /// <summary>
    /// False both when the settings are absent and when they report disabled.
    /// </summary>
    public bool IsApplicationControlEnabled => _hipsSettings?.Enabled == true;

    public IntrusionPreventionTechnologyViewModel(IKisViewNavigator kisViewNavigator,
                                                  IProductFeaturesProvider productFeaturesProvider,
                                                  IPlatformSettingsManager settingsManager,
                                                  HipsAvailabilityChecker hipsAvailabilityChecker)
        : base(productFeaturesProvider, FeatureId.HIPS, TechnologyType.IntrusionPrevention)
    {
        kisViewNavigator.ArgumentIsNotNull();
        settingsManager.ArgumentIsNotNull();
        hipsAvailabilityChecker.ArgumentIsNotNull();

        // Settings are fetched only when HIPS is available, so every later use of them tests for
        // null.
        if (hipsAvailabilityChecker.IsHipsAvailable)
        {
            _hipsSettings = settingsManager.ApplicationControlSettings;
        }

        NavigateToApplicationManagerCommand = new ObservableCommand(() =>
        {
            if (IsApplicationControlEnabled)
            {
                Tracer.TraceInformation($"Application Control Seetings is Enabled, open ApplicationRestrictionsWindow");
                kisViewNavigator.ShowApplicationManagerWindow();
            }
            else
            {
                Tracer.TraceInformation($"Application Control Seetings is Disabled, navigate to ApplicationControlSettingsPage");
                kisViewNavigator.ShowApplicationControlSettings();
            }
        }, () => !IsBlocked);
    }

    public override void Activate()
    {
        // Without settings there is nothing to watch, and IsApplicationControlEnabled stays false.
        if (_hipsSettings != null)
        {
            _hipsSettings.Changed += OnHipsSettingsChanged;
            // Raises the property once so bindings see the current value on activation.
            OnHipsSettingsChanged();
        }

        base.Activate();
    }

    public override void Deactivate()
    {
        if (_hipsSettings != null)
        {
            _hipsSettings.Changed -= OnHipsSettingsChanged;
        }

        base.Deactivate();
    }

    /// <summary>
    /// Adapter so the event and the direct call in Activate share one handler.
    /// </summary>
    private void OnHipsSettingsChanged(object sender, EventArgs e) => OnHipsSettingsChanged();

    private void OnHipsSettingsChanged()
    {
        Tracer.TraceInformation($"Hips settings changed. {nameof(IsApplicationControlEnabled)} = {IsApplicationControlEnabled}");
        RaisePropertyChanged(nameof(IsApplicationControlEnabled));
    }
}
