/*
 * Shows the Safe Kids "not downloaded" state on top of the shared download flow. An optional
 * parental control integration service drives the warning flags, the skip command and the
 * preferred product choice. Every direct use of its instance is guarded by IsAvailable, either in
 * the code or through a command's can-execute check. Activate subscribes to the service's state
 * changes and Deactivate unsubscribes. Each change, and each activation, re-raises notifications
 * for the computed flags.
 */
using NorveVia.Kis.UI.Integration.ViewModel.StateViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.SafeKids.Integration.ViewModel;

public sealed class SafeKidsNotDownloadedViewModel : NotDownloadedViewModel, IActivationAware {
    /// <summary>
    /// The service may be absent, so ServiceInstance must not be read unless IsAvailable is true.
    /// </summary>
    private readonly OptionalService<ISafeKidsParentalControlIntegrationService> _safeKidsParentalControlIntegrationService;
    private readonly ProductUrlProvider _productUrlProvider;

    public SafeKidsNotDownloadedViewModel(IKlProductIntegrationService integrationService,
                                          OptionalService<ISafeKidsParentalControlIntegrationService>
                                              safeKidsParentalControlIntegrationService,
                                          ViewNavigator viewNavigator,
                                          ProductUrlProvider productUrlProvider,
                                          ComponentTracer tracer,
                                          ProductType productType) : base(integrationService, tracer) {
        // productType is an enum value and is not checked. integrationService and tracer go to the
        // base constructor.
        Guard.ArgumentIsNotNull(safeKidsParentalControlIntegrationService);
        Guard.ArgumentIsNotNull(viewNavigator);
        Guard.ArgumentIsNotNull(productUrlProvider);

        ProductType = productType;
        _productUrlProvider = productUrlProvider;
        _safeKidsParentalControlIntegrationService = safeKidsParentalControlIntegrationService;
        // The skip action records ParentalControl as the preferred product, then navigates to
        // parental control on the UI thread with no purchase scenario. It can run only when
        // IsParentalControlAvailable is true, and that flag already requires the service to be
        // available.
        SkipSafeKidsCommand = new DelegateCommand(() => {
                                                      _safeKidsParentalControlIntegrationService.ServiceInstance
                                                                                                .SetPreferredProduct(ParentalControlMode.ParentalControl)
                                                                                                .ContinueOnUi(() => viewNavigator.ShowParentalControl(EmptyPurchaseScenario.Instance));
                                                  }, () => IsParentalControlAvailable);

        // Opens the Safe Kids integration link from the URL provider in the default browser.
        LearnMoreAboutFeatureCommand = new NavigateExternalCommand(() =>
                                                                       WebBrowserLauncher.OpenInDefaultBrowserAsync(
                                                                           _productUrlProvider.SafeKidsIntegrationLink()));
    }

    public ICommand LearnMoreAboutFeatureCommand { get; }
    public ICommand SkipSafeKidsCommand { get; }
    public ProductType ProductType { get; }
    /// <summary>
    /// Like the two flags below it, this is false whenever the service is unavailable, so the
    /// related warning is hidden.
    /// </summary>
    public bool IsLocalizationNotFullySupported => _safeKidsParentalControlIntegrationService.IsAvailable &&
                                                   !_safeKidsParentalControlIntegrationService.ServiceInstance.IsLocalizationFullySupported;

    public bool IsParentalControlAvailable => _safeKidsParentalControlIntegrationService.IsAvailable &&
                                              _safeKidsParentalControlIntegrationService.ServiceInstance.IsParentalControlAvailable;

    public bool IsFreeVersionWarningVisible => _safeKidsParentalControlIntegrationService.IsAvailable &&
                                               _safeKidsParentalControlIntegrationService.ServiceInstance.IsSeparateLicenseRequired;

    /// <summary>
    /// True if either warning applies. For example, localization fully supported plus a separate
    /// license required gives false || true, which is true.
    /// </summary>
    public bool HasProblems => IsLocalizationNotFullySupported || IsFreeVersionWarningVisible;

    public void Activate() {
        if(_safeKidsParentalControlIntegrationService.IsAvailable) {
            _safeKidsParentalControlIntegrationService.ServiceInstance.IntegrationStateChanged += OnIntegrationStateChanged;
        }

        // Refreshing on activation updates any bindings that missed state changes while the view
        // was inactive.
        Refresh();
    }

    public void Deactivate() {
        if(_safeKidsParentalControlIntegrationService.IsAvailable) {
            // Removes the same handler that Activate added, so repeated activations do not stack
            // subscriptions.
            _safeKidsParentalControlIntegrationService.ServiceInstance.IntegrationStateChanged -= OnIntegrationStateChanged;
        }
    }

    /// <summary>
    /// When the service is available, SafeKids becomes the preferred product; otherwise nothing is
    /// recorded.
    /// </summary>
    protected override void BeforeDownloadAndInstallAction() {
        if(_safeKidsParentalControlIntegrationService.IsAvailable) {
            _safeKidsParentalControlIntegrationService.ServiceInstance.SetPreferredProduct(ParentalControlMode.SafeKids);
        }
    }

    private void OnIntegrationStateChanged(object sender, EventArgs e) {
        // Refresh goes through InUiAsync, so change notifications are raised via the UI dispatcher
        // whatever thread raised the event.
        InUiAsync(Refresh);
    }

    private void Refresh() {
        RaisePropertyChanged(nameof(IsLocalizationNotFullySupported));
        RaisePropertyChanged(nameof(IsParentalControlAvailable));
        RaisePropertyChanged(nameof(IsFreeVersionWarningVisible));
        // HasProblems is raised too because it is derived from two of the flags above and has no
        // change notification of its own.
        RaisePropertyChanged(nameof(HasProblems));
    }
}
