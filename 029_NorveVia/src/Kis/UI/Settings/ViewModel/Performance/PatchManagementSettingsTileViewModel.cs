/*
 * Drives the patch management switch tile in the Settings window. The switch state comes from the
 * patch management settings' Enabled flag, and a separate ServiceStatus reports whether the
 * feature is blocked or its schedule is on or off. The constructor wires four change sources:
 * settings Changed, the service's SettingsChanged, the feature's changes and protection level
 * changes. The last three recompute ServiceStatus through UpdateServiceStatus. Settings Changed
 * only re-raises IsOn.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.PatchManagement;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Settings.ViewModel.Performance;
/// <summary>
/// Represents the patch management tile in the Settings window.
/// </summary>
public class PatchManagementSettingsTileViewModel : SwitchSettingsTileViewModel
{
    private readonly PatchManagementSettings _patchManagementSettings;
    private readonly PatchManagementSettingsService _patchManagementSettingsService;
    private readonly IProtectionLevelProvider _protectionLevel;
    private readonly IProductFeature _feature;
    private PerformanceTileServiceStatus _serviceStatus;

    /// <summary>
    /// Initializes a new instance of the <see cref="PatchManagementSettingsTileViewModel"/> class
    /// </summary>
    /// <param name="settingsType">The settings type.</param>
    /// <param name="protectionComponent">The protection component.</param>
    /// <param name="patchManagementSettings">Patch management settings.</param>
    /// <param name="patchManagementSettingsService">The patch management settings service.</param>
    /// <param name="productFeaturesProvider">The product features provider.</param>
    /// <param name="protectionLevel">The protection level provider.</param>
    /// <param name="viewNavigator">The view navigator.</param>
    public PatchManagementSettingsTileViewModel(
        SettingsTile settingsType,
        IProtectionComponent protectionComponent,
        PatchManagementSettings patchManagementSettings,
        PatchManagementSettingsService patchManagementSettingsService,
        IProductFeaturesProvider productFeaturesProvider,
        IProtectionLevelProvider protectionLevel,
        ViewNavigator viewNavigator)
        : base(
            settingsType,
            protectionComponent,
            Guard.EnsureArgumentIsNotNull(viewNavigator).ShowThirdPartyUpdateSettings)
    {
        Guard.ArgumentIsNotNull(patchManagementSettings);
        Guard.ArgumentIsNotNull(patchManagementSettingsService);
        Guard.ArgumentIsNotNull(productFeaturesProvider);
        Guard.ArgumentIsNotNull(protectionLevel);

        _patchManagementSettings = patchManagementSettings;
        // Raises IsOn so bindings re-read GetState; this event does not recompute ServiceStatus.
        _patchManagementSettings.Changed += (_, _) => RaisePropertyChanged(nameof(IsOn));

        _patchManagementSettingsService = patchManagementSettingsService;
        // Fires on any SettingsChanged from the service, not only schedule changes, and each time
        // recomputes the whole status.
        _patchManagementSettingsService.SettingsChanged += OnIsScheduleEnabledChanged;

        _protectionLevel = protectionLevel;

        _feature = productFeaturesProvider.GetFeatureById(FeatureId.PatchManagement);
        // Subscribes weakly, so the feature's notifications go through a weak handler rather than
        // a plain delegate.
        _feature.AddWeakHandled(OnFeatureChanged);

        // The wrapper gets a removal callback that detaches the handler from
        // ProtectionLevelChanged.
        _protectionLevel.ProtectionLevelChanged += WeakEventHandler.Wrap(OnProtectionLevelChanged, h => _protectionLevel.ProtectionLevelChanged -= h);

        // Called before the first status computation, which reads IsScheduleEnabled from this same
        // service.
        _patchManagementSettingsService.UpdateTaskSettings();
        UpdateServiceStatus();
    }

    /// <summary>
    /// Gets the status of the service.
    /// </summary>
    public PerformanceTileServiceStatus ServiceStatus
    {
        get => _serviceStatus;
        // Setter is private: only UpdateServiceStatus assigns it, and SetProperty raises the
        // change notification.
        private set => SetProperty(ref _serviceStatus, value, nameof(ServiceStatus));
    }

    /// <summary>
    /// Gets the value indicating whether the feature is enabled or disabled.
    /// </summary>
    protected override bool GetState() => _patchManagementSettings.Enabled;

    private void OnIsScheduleEnabledChanged()
    {
        UpdateServiceStatus();
    }

    private void UpdateServiceStatus()
    {
        // The status is computed and assigned inside the InUiAsync callback, not directly in the
        // calling handler.
        InUiAsync(() =>
        {
            // Blocked wins over the schedule: for example, an available, unblocked feature in
            // limited protection state shows Blocked even with the schedule enabled.
            if (!_feature.IsAvailable || _feature.IsBlocked || _protectionLevel.IsInLimitedState)
            {
                ServiceStatus = PerformanceTileServiceStatus.Blocked;
            }
            else
            {
                // Reached only when the feature is usable, so the schedule alone decides between
                // StateOn and StateOff.
                ServiceStatus = _patchManagementSettingsService.IsScheduleEnabled
                    ? PerformanceTileServiceStatus.StateOn
                    : PerformanceTileServiceStatus.StateOff;
            }
        });
    }

    /// <summary>
    /// Both handlers ignore sender and arguments and simply recompute the status.
    /// </summary>
    private void OnFeatureChanged(object sender, System.EventArgs e) => UpdateServiceStatus();

    private void OnProtectionLevelChanged(object sender, System.EventArgs e) => UpdateServiceStatus();
}
