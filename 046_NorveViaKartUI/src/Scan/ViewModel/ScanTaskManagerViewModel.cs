/*
 * Drives Kart's scan screen. UpdateTaskList rebuilds KartScanTasks from the concrete
 * ScanTaskManager: it always adds a malware scan view model, and adds a vulnerability scan view
 * model unless the feature flag rules it out. Activate and Deactivate call the base first, then
 * every list item that is IActivationAware, then UserRegistration. Two commands open the promo
 * page or start registration. Registration shows either an in-window form or a page in the default
 * browser, depending on the Windows version.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Kart.UI.Registration.Services.Statistic;
using NorveVia.Kart.UI.Registration.ViewModel;
using NorveVia.Kart.UI.Scan.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kart.UI.Services.Features;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Balloons;
using NorveVia.Kart.UI.Promo.Services;
using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.Platform.UI.Shell.NavigationManager.Strategies;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Scan.ViewModel;

public sealed class ScanTaskManagerViewModel : BaseScanTaskManagerViewModel, IMainWindowVisualStateAware
{
    private readonly ScanTaskManager _scanTaskManager;
    private readonly IFeatureFlagProvider _featureFlagProvider;
    /// <summary>
    /// Lazy, so the URL provider and the browser opener are resolved only on the pre-Windows 10
    /// registration path.
    /// </summary>
    private readonly Lazy<ProductUrlProvider> _productUrlProvider;
    private readonly Lazy<OpenUrlInDefaultBrowser> _openUrlInDefaultBrowser;
    /// <summary>
    /// These factories wrap each scan task in a new view model every time the list is rebuilt.
    /// </summary>
    private readonly Func<MalwareScanTask, MalwareScanViewModel> _malwareScanViewModelFactory;
    private readonly Func<VulnerabilityScanTask, VulnerabilityScanViewModel> _vulnerabilityScanViewModelFactory;
    private readonly Func<RegistrationFormTrigger, RegistrationControlViewModel> _registrationReqFactory;

    public ScanTaskManagerViewModel(
        IViewNavigator viewNavigator,
        IPlatformScanTaskManager scanTaskManager,
        IFeatureFlagProvider featureFlagProvider,
        Lazy<ProductUrlProvider> productUrlProvider,
        Lazy<OpenUrlInDefaultBrowser> openUrlInDefaultBrowser,
        Lazy<PromoViewLauncher> promoViewLauncher,
        Func<UserRegistrationViewModel> userRegistrationFactory,
        Func<MalwareScanTask, MalwareScanViewModel> malwareScanViewModelFactory,
        Func<VulnerabilityScanTask, VulnerabilityScanViewModel> vulnerabilityScanViewModelFactory,
        Func<RegistrationFormTrigger, RegistrationControlViewModel> registrationReqFactory)
        : base(viewNavigator)
    {
        // The concrete ScanTaskManager is needed for its task properties, as on the dashboard.
        _scanTaskManager = Guard.EnsureArgumentIsInstanceOfType<ScanTaskManager>(scanTaskManager);
        _featureFlagProvider = Guard.EnsureArgumentIsNotNull(featureFlagProvider);
        _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
        _openUrlInDefaultBrowser = Guard.EnsureArgumentIsNotNull(openUrlInDefaultBrowser);
        _malwareScanViewModelFactory = Guard.EnsureArgumentIsNotNull(malwareScanViewModelFactory);
        _vulnerabilityScanViewModelFactory = Guard.EnsureArgumentIsNotNull(vulnerabilityScanViewModelFactory);
        _registrationReqFactory = Guard.EnsureArgumentIsNotNull(registrationReqFactory);

        // The registration view model is built once here and lives as long as this view model;
        // Activate and Deactivate reuse it.
        UserRegistration = Guard.EnsureArgumentIsNotNull(userRegistrationFactory).Invoke();
        // Typed as object because it holds both malware and vulnerability scan view models.
        KartScanTasks = new ObservableCollection<object>();
        ShowRegistrationRequest = new InteractionRequest<InteractionObject>();
        // The premium offer is Kart's promo page (the menu's promo item).
        Guard.ArgumentIsNotNull(promoViewLauncher);
        // The lazy launcher is resolved only when the command first runs.
        ShowPremium = new DelegateCommand(() => promoViewLauncher.Value.ShowPromoPage());
        StartRegistration = new DelegateCommand(StartRegistrationHandler);
    }

    public ICommand ShowPremium { get; }

    public ICommand StartRegistration { get; set; }

    public UserRegistrationViewModel UserRegistration { get; }

    public ObservableCollection<object> KartScanTasks { get; }

    public InteractionRequest<InteractionObject> ShowRegistrationRequest { get; }

    public override void Activate()
    {
        base.Activate();

        // Items are held as object, so each one is cast; any item that does not implement
        // IActivationAware is skipped.
        KartScanTasks.ForEach(t => (t as IActivationAware)?.Activate());
        UserRegistration.Activate();
    }

    public override void Deactivate()
    {
        base.Deactivate();

        KartScanTasks.ForEach(t => (t as IActivationAware)?.Deactivate());
        UserRegistration.Deactivate();
    }

    MainWindowVisualStateConfiguration IMainWindowVisualStateAware.GetDesiredMainWindowVisualState()
        => new(MainWindowVisualState.Content, this);

    protected override void UpdateTaskList()
    {
        // Clearing first makes a repeated call replace the previous entries rather than append to
        // them; a second call still yields one or two items, not up to four.
        KartScanTasks.Clear();
        KartScanTasks.Add(_malwareScanViewModelFactory(_scanTaskManager.MalwareScanTask));

        // Compared with != false so that only a definite false hides the vulnerability scan; if
        // the provider can return null, an unknown flag still shows it.
        if (_featureFlagProvider.IsAvailable(FeatureId.VulnerabilityScan) != false)
        {
            KartScanTasks.Add(_vulnerabilityScanViewModelFactory(_scanTaskManager.VulnerabilityScanTask));
        }
    }

    /// <summary>
    /// On Windows 10 or later this raises ShowRegistrationRequest with a registration control view
    /// model (trigger Unknown) for the view to display. Older systems instead open the online
    /// registration URL and pass this class's name along with it.
    /// </summary>
    private void StartRegistrationHandler()
    {
        if (OperatingSystemInfo.IsWin10OrHigher)
        {
            ShowRegistrationRequest.Raise(_registrationReqFactory(RegistrationFormTrigger.Unknown));
        }
        else
        {
            Tracer.TraceInformation("Opening registration page in default browser.");
            _openUrlInDefaultBrowser.Value.OpenExternalUrl(
                _productUrlProvider.Value.KartRegisterOnline(RegistrationMessageType.RegisterMessage),
                GetType().Name);
        }
    }
}
