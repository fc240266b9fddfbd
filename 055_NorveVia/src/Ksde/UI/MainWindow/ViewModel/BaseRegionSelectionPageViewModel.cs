/*
 * Base view model for region-selection pages that exposes license-driven state: limited mode, the
 * current license state, and an upgrade command with its visibility. The constructor builds the
 * upgrade command once. After that, it is rebuilt only while the page is shown, because the
 * license-change handler is attached in OnNavigatedTo and detached in OnNavigatedFrom. Subclasses
 * control the hint by overriding IsHintVisibleInternal and CloseHint.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Core.TraceLog;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel;

public abstract class BaseRegionSelectionPageViewModel : NavigatableViewModel
{
    private readonly SellingButtonsVisibilityService _sellingButtonsVisibilityService;
    /// <summary>
    /// Read once in the constructor, so later changes on the UCP service are not reflected.
    /// </summary>
    private readonly bool _isAnonymousLicense;
    private readonly LicenseStateService _licenseStateService;
    private readonly ILicenseCommandFactory _licenseCommandFactory;

    public BaseRegionSelectionPageViewModel(
        SellingButtonsVisibilityService sellingButtonsVisibilityService,
        LicenseStateService licenseStateService,
        ILicenseCommandFactory licenseCommandFactory,
        UcpService ucpService
    ) : base(TraceComponents.Regions)
    {
        _sellingButtonsVisibilityService =
            Guard.EnsureArgumentIsNotNull(sellingButtonsVisibilityService);
        _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService);
        _licenseCommandFactory = Guard.EnsureArgumentIsNotNull(licenseCommandFactory);
        _isAnonymousLicense = Guard.EnsureArgumentIsNotNull(ucpService).IsAnonymousLicense;
        CloseHintCommand = new DelegateCommand(CloseHint);
        UpdateUpgradeProtectionCommand();
    }

    public bool IsLimited => _licenseStateService.LicenseType.IsLimitedMode;

    /// <summary>
    /// Reports Undefined until the license service is initialized, instead of reading the license
    /// type.
    /// </summary>
    public LicenseState LicenseState =>
        _licenseStateService.IsInitialized ? _licenseStateService.LicenseType.LicenseState : LicenseState.Undefined;

    /// <summary>
    /// For example, an anonymous license at DeviceLimitReached hides the command even when buy
    /// buttons are otherwise allowed.
    /// </summary>
    public bool HideUpgradeProtectionCommand
        => _sellingButtonsVisibilityService.ShouldHideBuyButtons
           || (_isAnonymousLicense && (LicenseState is LicenseState.DetachedFromLicense or LicenseState.DeviceLimitReached));

    public LicenseCommand? UpgradeProtectionCommand { get; private set; }

    public ICommand CloseHintCommand { get; }

    public virtual bool IsHintVisible => IsHintVisibleInternal();

    public override void OnNavigatedTo(NavigationContext context)
    {
        // Must be balanced by the removal in OnNavigatedFrom; otherwise the service keeps updating
        // a page that is no longer shown.
        _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
    }

    public override void OnNavigatedFrom(NavigationContext context)
    {
        _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;
    }

    protected bool IsPango => _licenseStateService.LicenseType.VpnProvider.Value
                              == Platform.NativeInterop.Eka.VpnClient.VpnProvider.Pango;

    private void OnLicenseInfoChanged(BaseLicenseType _, BaseLicenseType __)
    {
        // The command is stored rather than computed, so it must be rebuilt whenever the license
        // changes.
        UpdateUpgradeProtectionCommand();
        RaisePropertyChanged(nameof(LicenseState));
        RaisePropertyChanged(nameof(IsLimited));
    }

    private void UpdateUpgradeProtectionCommand()
    {
        UpgradeProtectionCommand = _licenseCommandFactory.GetLicenseCommand(LicenseState, "RegionsUpgradeProtectionPromo");
        RaisePropertyChanged(nameof(UpgradeProtectionCommand));
        // Raised too because the hide rule depends on LicenseState.
        RaisePropertyChanged(nameof(HideUpgradeProtectionCommand));
    }

    /// <summary>
    /// By default the hint is always visible.
    /// </summary>
    protected virtual bool IsHintVisibleInternal() => true;

    protected virtual void CloseHint()
    {
        // Only re-raises the notification; an override must change what IsHintVisibleInternal
        // returns for the hint to disappear.
        RaisePropertyChanged(nameof(IsHintVisible));
    }
}
