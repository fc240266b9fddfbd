/*
 * Routes every request to show a screen either into the "MainWindow" region of the main window or
 * into a separate top-level window. It first gives the blocking-window controller and, unless
 * suppressed, the replacement-view controller a chance to show something else. The constructor
 * resolves all collaborators from the container and registers the show actions those two
 * controllers call back into. It then subscribes to license, VPN-provider-mode, emergency-change
 * and element-navigation events, and each of these re-runs the same ordered blocking checks or
 * navigates directly. Region navigations keep DashboardView present as the root of the region, and
 * separate windows are reused per view type through the VisibleWindows registry.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Visuals.AttachedBehaviors.ElementNavigationBehavior;
using NorveVia.UI.Core.Visuals.Warmup;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.Ksde.UI.Activation.View;
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.EULA.View;
using NorveVia.Ksde.UI.EULA.ViewModel;
using NorveVia.Ksde.UI.Help.View;
using NorveVia.Ksde.UI.IoC;
using NorveVia.Ksde.UI.Ipm.View;
using NorveVia.Ksde.UI.Ipm.View.Stories.CinemaStory;
using NorveVia.Ksde.UI.Ipm.View.Stories.GamingStory;
using NorveVia.Ksde.UI.Ipm.View.Stories.JourneyStory;
using NorveVia.Ksde.UI.Ipm.View.Stories.SecureAccessStory;
using NorveVia.Ksde.UI.Ipm.View.Stories.WebProtectionStory;
using NorveVia.Ksde.UI.Ipm.ViewModel;
using NorveVia.Ksde.UI.Licensing.View;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.View;
using NorveVia.Ksde.UI.MainWindow.ViewModel;
using NorveVia.Ksde.UI.NetPromoterScore.View;
using NorveVia.Ksde.UI.NetPromoterScore.ViewModel;
using NorveVia.Ksde.UI.OemWelcome.View;
using NorveVia.UI.Platform.Views.SendTroubles.View;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.VpnProviderMode.EmergencyChange;
using NorveVia.Ksde.UI.Settings.View;
using NorveVia.Ksde.UI.Settings.ViewModel;
using NorveVia.Ksde.UI.Support.View;
using NorveVia.Ksde.UI.TfuAgreements.Service;
using NorveVia.Ksde.UI.TfuAgreements.View;
using NorveVia.Ksde.UI.Tutorial.Service;
using NorveVia.Ksde.UI.Tutorial.View;
using NorveVia.Ksde.UI.Tutorial.ViewModel;
using NorveVia.Ksde.UI.UserProfile.View;
using NorveVia.Ksde.UI.Ucp.Service.AutoRegistration;
using NorveVia.Ksde.UI.Ucp.View;
using NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;

using ActivationViewModelParameters = NorveVia.Ksde.UI.Activation.ViewModel.ActivationViewModelParameters;
using EulaViewModelParameters = NorveVia.Ksde.UI.EULA.ViewModel.EulaViewModelParameters;
using FirstRunWizardView = NorveVia.Ksde.UI.FRW.View.FirstRunWizardView;
using FrontlineProductActivationArtifactsHandler = NorveVia.Ksde.UI.Services.Activation.FrontlineProductActivationArtifactsHandler;
using LicenseView = NorveVia.Ksde.UI.Licensing.View.LicenseView;
using MyDaldarioAgreementViewModelParameters = NorveVia.Ksde.UI.EULA.ViewModel.MyDaldarioAgreementViewModelParameters;
using OemWelcomeWindow = NorveVia.Ksde.UI.OemWelcome.View.OemWelcomeWindow;
using SmartProtectionViewModelParameters = NorveVia.Ksde.UI.EULA.ViewModel.SmartProtectionViewModelParameters;
using TutorialNavigationParameters = NorveVia.Ksde.UI.Tutorial.ViewModel.TutorialNavigationParameters;
using UcpAutoRegistrationService = NorveVia.Ksde.UI.Ucp.Service.AutoRegistration.UcpAutoRegistrationService;
using UcpAutoRegistrationView = NorveVia.Ksde.UI.Ucp.View.UcpAutoRegistrationView;
using UcpLoginView = NorveVia.Ksde.UI.Ucp.View.UcpLoginView;
using UcpLoginWizardViewModelParameters = NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor.UcpLoginWizardViewModelParameters;
using LicenseMode = NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseMode;
using UcpRegistrationView = NorveVia.Ksde.UI.Ucp.View.UcpRegistrationView;
using UcpRegistrationWizardViewModelParameters = NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor.UcpRegistrationWizardViewModelParameters;
using UcpSuccessView = NorveVia.Ksde.UI.Ucp.View.UcpSuccessView;
using UserProfileView = NorveVia.Ksde.UI.UserProfile.View.UserProfileView;
using IsolatedBrowserWarmupService = NorveVia.UI.Core.Visuals.Warmup.ProductBrowserWarmupService;

namespace NorveVia.Ksde.UI.Services.ViewNavigation;

/// <summary>
/// All collaborators are resolved once in the constructor and held for the life of the instance.
/// The only state this class keeps itself is those references; the visible windows and the region
/// contents live in the resolved services.
/// </summary>
public sealed class ViewLauncher
{
    private readonly Regions _regions;

    private readonly IUnityContainer _container;

    private readonly VisibleWindows _visibleWindows;

    private readonly VisibleViewsController _visibleViewsController;

    private readonly WindowStateToViewActivationStateBinder _windowStateToViewActivationStateBinder;

    private readonly ViewNavigationEvents _viewNavigationEvents;

    private readonly IUiEventController _uiEventController;

    private readonly PreinstalledCodeActivationService _preinstalledCodeActivationService;

    private readonly FrontlineProductActivationArtifactsHandler _frontlineProductActivationArtifactsHandler;

    private readonly UserGuideService _userGuideService;

    private readonly BlockingWindowsNavigationController _blockingWindowsNavigationController;

    private readonly ReplacementViewNavigationController _replacementViewNavigationController;

    /// <summary>
    /// Resolved as UserSettingsStorage. Only the code-activation show action writes to it here,
    /// clearing the flag that offers other-product credentials or code activation.
    /// </summary>
    private readonly UserSettingsStorage _notifyingUserSettingsStorage;

    private readonly UcpAutoRegistrationService _ucpAutoRegistrationService;

    /// <summary>
    /// Lazy, so the container is asked for the service only when ShowTfuWelcomeMessage first reads
    /// Value, not during construction.
    /// </summary>
    private readonly Lazy<SilentUpdateService> _silentUpdateService;

    /// <summary>
    /// Lazy like the silent update service; it is first resolved when a window is shown with
    /// explicit display settings.
    /// </summary>
    private readonly Lazy<IScreenStateDetector> _screenStateDetector;

    private readonly LicenseStateService _licenseStateService;

    private readonly VpnStatementProviderWrapper _vpnStatementProviderWrapper;

    private readonly GuiBlockingChecker _guiBlockingChecker;

    private readonly LicenseTypeFactory _licenseTypeFactory;

    private readonly VpnProviderModeFacade _vpnProviderModeFacade;

    private readonly VpnProviderEmergencyChangeLogic _vpnProviderEmergencyChangeLogic;

    /// <summary>
    /// Shared by all instances; some paths log through NavigationTrace or ViewLauncherTrace
    /// instead.
    /// </summary>
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.ViewNavigation);

    /// <summary>
    /// Throws through Guard when container is null, before any field is assigned.
    /// </summary>
    public ViewLauncher(IUnityContainer container)
    {
        Guard.ArgumentIsNotNull(container, null, "container");
        _container = container;
        _regions = container.Resolve<Regions>();
        _visibleWindows = container.Resolve<VisibleWindows>();
        _visibleViewsController = container.Resolve<VisibleViewsController>();
        _windowStateToViewActivationStateBinder = container.Resolve<WindowStateToViewActivationStateBinder>();
        _viewNavigationEvents = container.Resolve<ViewNavigationEvents>();
        _uiEventController = container.Resolve<IUiEventController>();
        _ucpAutoRegistrationService = container.Resolve<UcpAutoRegistrationService>();
        _preinstalledCodeActivationService = container.Resolve<PreinstalledCodeActivationService>();
        _frontlineProductActivationArtifactsHandler = container.Resolve<FrontlineProductActivationArtifactsHandler>();
        _userGuideService = container.Resolve<UserGuideService>();
        _notifyingUserSettingsStorage = container.Resolve<UserSettingsStorage>();
        _vpnStatementProviderWrapper = container.Resolve<VpnStatementProviderWrapper>();
        _blockingWindowsNavigationController = container.Resolve<BlockingWindowsNavigationController>();
        _replacementViewNavigationController = container.Resolve<ReplacementViewNavigationController>();
        _licenseStateService = container.Resolve<LicenseStateService>();
        _silentUpdateService = new Lazy<SilentUpdateService>(container.Resolve<SilentUpdateService>);
        _screenStateDetector = new Lazy<IScreenStateDetector>(container.Resolve<IScreenStateDetector>);
        _guiBlockingChecker = container.Resolve<GuiBlockingChecker>();
        _licenseTypeFactory = container.Resolve<LicenseTypeFactory>();
        _vpnProviderModeFacade = container.Resolve<VpnProviderModeFacade>();
        _vpnProviderEmergencyChangeLogic = container.Resolve<VpnProviderEmergencyChangeLogic>();
        // Show actions are registered before any event handler is attached. A handler that fires
        // right away and reaches ShowInMainWindow therefore already finds every replacement and
        // blocking view mapped.
        ConfigureReplacementViewNavigationController();
        ElementNavigationBehavior.NavigatedToElement += OnNavigatedToElement;
        _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
        _vpnProviderEmergencyChangeLogic.VpnProviderEmergencyChangeLogicStepChanged += OnVpnProviderEmergencyChangeLogicStepChanged;
        _vpnProviderModeFacade.VpnProviderModeChanged += OnVpnProviderModeChanged;
    }

    /// <summary>
    /// Tells each controller which method to run when it decides a given view must be shown. Most
    /// replacement actions pass suppressReplacementViews: true, so the ShowInMainWindow call they
    /// make does not ask the replacement controller again and loop back into the same action.
    /// </summary>
    private void ConfigureReplacementViewNavigationController()
    {
        // The OEM welcome and TFU welcome windows go to the blocking-windows controller, which is
        // consulted before the replacement controller in ShowInMainWindow.
        _blockingWindowsNavigationController.AssociateViewWithShowAction<OemWelcomeWindow>(ShowOemWelcome);
        _blockingWindowsNavigationController.AssociateViewWithShowAction<TfuWelcomeMessage>(ShowTfuWelcomeMessage);
        // The choice of statement follows a fixed priority. An active emergency change at the
        // PremiumToPremiumVpnStatement step shows the statement for the switched-to provider.
        // Otherwise, a provider that the current license marks as unavailable shows its statement.
        // With neither, the dashboard is shown.
        _replacementViewNavigationController.AssociateViewWithShowAction<VpnStatementView>(delegate
        {
            if (_vpnProviderEmergencyChangeLogic.State == VpnProviderEmergencyChangeLogicState.Active && _vpnProviderEmergencyChangeLogic.Step == VpnProviderEmergencyChangeLogicStep.PremiumToPremiumVpnStatement)
            {
                // The emergency path dereferences LastSwitchInfo.Value next, so the assertion
                // documents that this step is expected to carry switch info.
                Guard.Assert(_vpnProviderEmergencyChangeLogic.LastSwitchInfo.HasValue, null, "_vpnProviderEmergencyChangeLogic.LastSwitchInfo.HasValue");
                Tracer.TraceInformation("Navigate to statements, cause there is vpn provider emergency change scenario.");
                ShowVpnStatementByVpnProviderEmergencyChange(_vpnProviderEmergencyChangeLogic.LastSwitchInfo.Value);
            }
            else
            {
                VpnProvider? unavailableModeInfoVpnProvider = _licenseStateService.LicenseType.UnavailableModeInfoVpnProvider;
                if (unavailableModeInfoVpnProvider.HasValue)
                {
                    Tracer.TraceInformation("Navigate to statements, cause there is required acceptance vpn provider.");
                    IVpnStatement statementForProvider = _vpnStatementProviderWrapper.GetStatementForProvider(unavailableModeInfoVpnProvider.Value);
                    ShowVpnStatement(statementForProvider, null, suppressReplacementViews: true);
                }
                else
                {
                    Tracer.TraceInformation("Tried to show statement, but there is neither required acceptance vpn provider nor vpn provider emergency change. Go to fallback scenario (dashboard).");
                    ShowMainWindow();
                }
            }
        });
        _replacementViewNavigationController.AssociateViewWithShowAction<FirstRunWizardView>(() => ShowFirstRunWizard(suppressReplacementViews: true));
        _replacementViewNavigationController.AssociateViewWithShowAction<UcpAutoRegistrationView>(delegate
        {
            // The auto-registration service is tried first. Only when Do's result has no value
            // does the frontline artifacts' stored credentials get used. When both are empty,
            // nothing is shown.
            if (!_ucpAutoRegistrationService.AutoRegistrationParameters.Do(delegate(AutoRegistrationParameters parameters)
            {
                ShowUcpAutoRegistrationView(parameters, suppressReplacementViews: true);
            }).HasValue)
            {
                _frontlineProductActivationArtifactsHandler.Artifacts.AutoRegistrationCredentials.Do(delegate(AutoRegistrationParameters parameters)
                {
                    ShowUcpAutoRegistrationView(parameters, suppressReplacementViews: true);
                });
            }
        });
        // A preinstalled activation code takes priority over a frontline code. Using it also
        // clears the frontline code and the settings flag, so no alternative activation is offered
        // afterwards.
        _replacementViewNavigationController.AssociateViewWithShowAction<ActivationView>(delegate
        {
            if (!_preinstalledCodeActivationService.ActivationParameters.Do(delegate(ActivationViewModelParameters parameters)
            {
                Tracer.TraceInformation("Showing preinstalled code activation, clearing all alternatives");
                _preinstalledCodeActivationService.ClearPreinstalledCode();
                _frontlineProductActivationArtifactsHandler.Artifacts.ClearCodeActivation();
                _notifyingUserSettingsStorage.ShowOtherProductBrinenoCredsOrCodeActivation = false;
                // showSync: true makes Executers.InUiSyncOrAsync run the navigation synchronously
                // when possible, instead of always queuing it.
                ShowCodeActivationView(parameters, suppressReplacementViews: true, showSync: true);
            }).HasValue)
            {
                _frontlineProductActivationArtifactsHandler.Artifacts.CodeActivation.Do(delegate(ActivationViewModelParameters parameters)
                {
                    // The frontline code is marked as used before the view is shown, and the code
                    // path above uses the same ordering.
                    _frontlineProductActivationArtifactsHandler.FrontlineCodeUsed();
                    Tracer.TraceInformation("Showing frontline code activation");
                    ShowCodeActivationView(parameters, suppressReplacementViews: true, showSync: true);
                });
            }
        });
        _replacementViewNavigationController.AssociateViewWithShowAction<VpnProviderInfoWaitingView>(() => ShowVpnProviderInfoWaiting(suppressReplacementViews: true));
        // ShowLicense does not suppress replacement views, so the controller is asked again for
        // LicenseView during that call.
        _replacementViewNavigationController.AssociateViewWithShowAction<LicenseView>(ShowLicense);
        _replacementViewNavigationController.AssociateViewWithShowAction<TutorialView>(ShowTutorialForce);
        // The replacement show action always passes the Startup navigation context.
        _replacementViewNavigationController.AssociateViewWithShowAction<SmartProtectionAgreementView>(() => ShowSmartProtectionAgreement(new SmartProtectionViewModelParameters(SmartProtectionViewModelParameters.NavigationContext.Startup), suppressReplacementViews: true));
        _replacementViewNavigationController.AssociateViewWithShowAction<UnavailableRegionsView>(ShowUnavailableRegionsPage);
        _replacementViewNavigationController.AssociateViewWithShowAction<UnsupportedProviderView>(ShowUnsupportedProviderPage);
    }

    /// <summary>
    /// Navigating to DashboardView, the region's root type, goes back in region history when
    /// possible rather than pushing a new copy; see ShowInWindowWithRegion.
    /// </summary>
    public void ShowMainWindow()
    {
        ShowInMainWindow<DashboardView>();
    }

    /// <summary>
    /// Opens a separate window instead of a region page. The optional callback is carried in the
    /// parameters as OnWizardClosed for the window's view model.
    /// </summary>
    public void ShowOemWelcome(Action? onEulaClosed = null)
    {
        ShowWindow<OemWelcomeWindow, EulaViewModelParameters>(new EulaViewModelParameters
        {
            OnWizardClosed = onEulaClosed
        });
    }

    /// <summary>
    /// A visible agreement window is closed first, and the null-conditional makes this a no-op when
    /// none is open. The new request then goes through the asynchronous ShowWindow.
    /// </summary>
    public void ShowAgreement(AgreementDialogType type, string text, string? title = null)
    {
        _visibleWindows.FindWindow<AgreementWindow>()?.Window.Close();
        ShowWindow<AgreementWindow, EULA.ViewModel.AgreementViewModelParameters>(new EULA.ViewModel.AgreementViewModelParameters
        {
            AgreementType = type,
            Text = text,
            Title = title
        });
    }

    public void ShowSupport()
    {
        ShowInMainWindow<SupportMainView>();
    }

    public void ShowSupportTools()
    {
        ShowInMainWindow<SupportToolsView>();
    }

    public void ShowSupportPrivacyPolicy()
    {
        ShowInMainWindow<SupportPrivacyPolicyView>();
    }

    public void ShowSupportSendReport()
    {
        ShowInMainWindow<SendReportView>();
    }

    public void ShowSupportFilesList()
    {
        ShowInMainWindow<GatheredDataView>();
    }

    public void ShowAbout()
    {
        ShowInMainWindow<About.View.AboutView>();
    }

    public void ShowSmartProtectionAgreement(SmartProtectionViewModelParameters parameters, bool suppressReplacementViews = false)
    {
        ShowInMainWindow<EULA.View.SmartProtectionAgreementView, SmartProtectionViewModelParameters>(suppressReplacementViews, showSync: false, parameters);
    }

    /// <summary>
    /// Both send-troubles screens are separate windows with no parameters, shown in front of the
    /// active window because no display settings are passed.
    /// </summary>
    public void ShowSendTroubles()
    {
        ShowWindow<SendTroublesView>();
    }

    public void ShowSendTroublesPrivacyPolicy()
    {
        ShowWindow<SendTroublesPrivacyPolicyView>();
    }

    public void ShowSettings()
    {
        ShowInMainWindow<SettingsView>();
    }

    /// <summary>
    /// Fixes the scroll to NoScroll and varies only the scenario. The overload below does the
    /// reverse, using SettingsScenario.Default.
    /// </summary>
    public void ShowSettings(SettingsScenario scenario)
    {
        ShowInMainWindow<SettingsView, SettingsViewModelParameters>(suppressReplacementView: false, showSync: false, new SettingsViewModelParameters(scenario, ScrollScenario.NoScroll));
    }

    public void ShowSettings(ScrollScenario scrollScenario)
    {
        ShowInMainWindow<SettingsView, SettingsViewModelParameters>(suppressReplacementView: false, showSync: false, new SettingsViewModelParameters(SettingsScenario.Default, scrollScenario));
    }

    /// <summary>
    /// The same tutorial page as ShowPaywall, with the navigation panel visible, but
    /// needToHideSkipOption is true so the user cannot skip it.
    /// </summary>
    public void ShowNotSkippablePaywall()
    {
        ShowTutorial(HighlightedPremiumFeature.None, null, isNavigationPanelVisible: true, suppressReplacementViews: false, needToHideSkipOption: true);
    }

    public void ShowPaywall()
    {
        ShowTutorial(HighlightedPremiumFeature.None, null, isNavigationPanelVisible: true);
    }

    public void ShowLicense()
    {
        ShowInMainWindow<LicenseView>();
    }

    public void ShowUcpRegistrationView()
    {
        ShowInMainWindow<UcpRegistrationView>();
    }

    public void ShowUcpRegistrationView(UcpRegistrationWizardViewModelParameters parameters)
    {
        ShowInMainWindow<UcpRegistrationView, UcpRegistrationWizardViewModelParameters>(suppressReplacementView: false, showSync: false, parameters);
    }

    public void ShowTutorial()
    {
        ShowTutorial(HighlightedPremiumFeature.None);
    }

    /// <summary>
    /// Registered as the replacement action for TutorialView. It therefore suppresses replacement
    /// views, and it hides the navigation panel, unlike the paywall variants.
    /// </summary>
    public void ShowTutorialForce()
    {
        ShowTutorial(HighlightedPremiumFeature.None, null, isNavigationPanelVisible: false, suppressReplacementViews: true, needToHideSkipOption: false);
    }

    /// <summary>
    /// The user guide service decides between the first-run wizard and the tutorial. Both branches
    /// suppress replacement views.
    /// </summary>
    public void ShowTutorialOrFrwForce()
    {
        if (_userGuideService.ShouldShowFrw)
        {
            ShowFirstRunWizard(suppressReplacementViews: true);
        }
        else
        {
            ShowTutorialForce();
        }
    }

    public void ShowTutorial(HighlightedPremiumFeature highlightedFeature)
    {
        ShowTutorial(highlightedFeature, null);
    }

    public void ShowTutorial(HighlightedPremiumFeature highlightedFeature, Action? onTutorialCompleted, bool isNavigationPanelVisible = false, bool suppressReplacementViews = false, bool needToHideSkipOption = false)
    {
        ShowInMainWindow<TutorialView, TutorialNavigationParameters>(suppressReplacementViews, showSync: false, new TutorialNavigationParameters(highlightedFeature, onTutorialCompleted, isNavigationPanelVisible, needToHideSkipOption));
    }

    public void ShowFirstRunWizard()
    {
        ShowInMainWindow<FirstRunWizardView>();
    }

    public void ShowFirstRunWizard(bool suppressReplacementViews)
    {
        ShowInMainWindow<FirstRunWizardView>(suppressReplacementViews);
    }

    /// <summary>
    /// Returns false without asking the replacement controller when the main window is hidden.
    /// Otherwise it returns whether that controller decided to show the activation view.
    /// </summary>
    public bool ShowAutoActivationViewIfNecessaryAndMainWindowOpened()
    {
        if (!_visibleViewsController.IsMainWindowVisible)
        {
            Tracer.TraceInformation("Main window is not visible - do not show auto activation");
            return false;
        }
        return _replacementViewNavigationController.ShowViewIfNecessary<ActivationView>();
    }

    public void ShowUcpLoginView()
    {
        ShowUcpLoginView(new UcpLoginWizardViewModelParameters());
    }

    public void ShowUcpLoginView(UcpLoginWizardViewModelParameters parameters)
    {
        ShowInMainWindow<UcpLoginView, UcpLoginWizardViewModelParameters>(suppressReplacementView: false, showSync: false, parameters);
    }

    public void ShowRegionSelection()
    {
        ShowRegionSelectionCommonPage(RegionServicePage.Generic);
    }

    public void ShowRegionSelectionWithConstraint()
    {
        ShowRegionSelectionCommonPage(RegionServicePage.HighlyAccessible);
    }

    public void ShowRegionSelectionForDownload()
    {
        ShowRegionSelectionCommonPage(RegionServicePage.Download);
    }

    public void ShowRegionSelectionForGaming()
    {
        ShowRegionSelectionCommonPage(RegionServicePage.Gaming);
    }

    public void ShowRegionSelectionForStreaming()
    {
        ShowRegionSelectionCommonPage(RegionServicePage.Cinema);
    }

    public void ShowRegionSelectionForDoubleVpn()
    {
        ShowRegionSelectionCommonPage(RegionServicePage.Double);
    }

    public void ShowRegionSelectionFavorites()
    {
        ShowRegionSelectionCommonPage(RegionServicePage.Favorites);
    }

    /// <summary>
    /// All region-selection shortcuts above funnel here and differ only in the RegionServicePage
    /// category placed in the parameters.
    /// </summary>
    public void ShowRegionSelectionCommonPage(RegionServicePage category)
    {
        ShowInMainWindow<RegionSelectionCommonView, RegionSelectionCommonViewModelParameters>(suppressReplacementView: false, showSync: false, new RegionSelectionCommonViewModelParameters(category));
    }

    public void ShowHelpTopicNotFoundView()
    {
        ShowInMainWindow<HelpTopicNotFoundView>();
    }

    public void ShowUcpAutoRegistrationView(AutoRegistrationParameters parameters, bool suppressReplacementViews = false)
    {
        ShowInMainWindow<UcpAutoRegistrationView, AutoRegistrationParameters>(suppressReplacementViews, showSync: false, parameters);
    }

    public void ShowMyDaldarioAgreement(MyDaldarioAgreementViewModelParameters parameters, bool suppressReplacementViews = false)
    {
        ShowInMainWindow<EULA.View.MyDaldarioAgreementView, MyDaldarioAgreementViewModelParameters>(suppressReplacementViews, showSync: false, parameters);
    }

    /// <summary>
    /// The welcome message is shown only when the silent update service wants it and no TFU
    /// agreements window is already visible. Otherwise the agreements window is shown directly with
    /// the same callback.
    /// </summary>
    public void ShowTfuWelcomeMessage(Action onTfuClosed)
    {
        if (_silentUpdateService.Value.ShouldShowWelcomeMessage() && _visibleWindows.FindWindow<TfuAgreementsWindow>() == null)
        {
            // A default WindowDisplaySettings sends the window through
            // ShowWindowWithDisplaySettings, which accounts for full-screen and presentation
            // states.
            ShowWindow<TfuWelcomeMessage, EulaViewModelParameters>(new EulaViewModelParameters
            {
                OnWizardClosed = onTfuClosed
            }, new WindowDisplaySettings());
        }
        else
        {
            ShowTfuAgreementsWindow(onTfuClosed);
        }
    }

    public void ShowTfuAgreementsWindow(Action onTfuClosed)
    {
        ShowWindow<TfuAgreementsWindow, EulaViewModelParameters>(new EulaViewModelParameters
        {
            OnWizardClosed = onTfuClosed
        }, new WindowDisplaySettings());
    }

    public void ShowAgreementView(AgreementType agreementType, bool isReadOnly = true, bool loadMainAgreement = true, Action? onAcceptedCustomAction = null, Action? onDeclinedCustomAction = null)
    {
        ShowInMainWindow<EULA.View.AgreementView, EULA.ViewModel.AgreementGenericViewModel.Parameters>(suppressReplacementView: false, showSync: false, new EULA.ViewModel.AgreementGenericViewModel.Parameters
        {
            AgreementType = agreementType,
            IsReadOnly = isReadOnly,
            LoadMainAgreement = loadMainAgreement,
            OnAcceptedCustomAction = onAcceptedCustomAction,
            OnDeclinedCustomAction = onDeclinedCustomAction
        });
    }

    /// <summary>
    /// Starts the activation view with an empty code and the Standard code source.
    /// </summary>
    public void ShowCodeActivationView(bool suppressReplacementViews = false)
    {
        ShowCodeActivationView(new ActivationViewModelParameters("", ActivationCodeSource.Standard), suppressReplacementViews);
    }

    public void ShowCodeActivationView(ActivationViewModelParameters parameters, bool suppressReplacementViews = false, bool showSync = false)
    {
        ShowInMainWindow<ActivationView, ActivationViewModelParameters>(suppressReplacementViews, showSync, parameters);
    }

    /// <summary>
    /// While the provider-mode facade reports the GUI as blocked, the request is dropped and only a
    /// warning is logged.
    /// </summary>
    public void ShowNewsList()
    {
        if (_vpnProviderModeFacade.IsGuiBlocked)
        {
            NavigationTrace.Tracer.TraceWarning("VpnProviderModeFacade IsGuiBlocked");
        }
        else
        {
            ShowInMainWindow<NewsListPage>();
        }
    }

    /// <summary>
    /// The browser warmup runs on a task-factory task, and the article is shown in the ContinueOnUi
    /// continuation after the warmup task completes.
    /// </summary>
    public void ShowAutoOpenNewsItem(GenericNewsItem news)
    {
        Task.Factory.StartNew(IsolatedBrowserWarmupService.Warmup).ContinueOnUi(delegate
        {
            ShowNewsArticle(news);
        });
    }

    /// <summary>
    /// Checks run in order: a blocked GUI, then a null item, and either one just logs and returns.
    /// </summary>
    public void ShowNewsArticle(GenericNewsItem news)
    {
        if (_vpnProviderModeFacade.IsGuiBlocked)
        {
            NavigationTrace.Tracer.TraceWarning("VpnProviderModeFacade IsGuiBlocked");
            return;
        }
        if (news == null)
        {
            NavigationTrace.Tracer.TraceWarning("Empty news item passed to ShowNewsArticle");
            return;
        }
        NavigationTrace.Tracer.TraceInformation($"Show news (id = {news.ContentId})");
        // Opening an article clears the user guide's pending-tutorial flag, so the tutorial does
        // not take over after the article.
        if (_userGuideService.ShouldShowTutorial)
        {
            NavigationTrace.Tracer.TraceInformation("Showing IPM, skip tutroial");
            _userGuideService.ShouldShowTutorial = false;
        }
        // suppressReplacementView is true, so a replacement view cannot replace the article. The
        // blocking-windows controller is still consulted.
        ShowInMainWindow<NewsArticlePage, NewsArticleViewModelParameters>(suppressReplacementView: true, showSync: false, new NewsArticleViewModelParameters(news));
    }

    /// <summary>
    /// Arguments are validated on the calling thread before the asynchronous warmup, so invalid
    /// input throws to the caller rather than inside the continuation.
    /// </summary>
    public void ShowNetPromoterScoreWindow(UserSurveyData userSurveyData, string contentId)
    {
        Guard.ArgumentIsNotNull(userSurveyData, null, "userSurveyData");
        Guard.ArgumentIsNotNullOrEmpty(contentId, null, "contentId");
        Task.Factory.StartNew(IsolatedBrowserWarmupService.Warmup).ContinueOnUi(delegate
        {
            // The display settings come from the survey data. If they are null, ShowWindow falls
            // back to a plain in-front show.
            ShowWindow<NetPromoterScoreWindow, NetPromoterScoreViewModelParameters>(new NetPromoterScoreViewModelParameters(userSurveyData, contentId), userSurveyData.Data.WindowDisplaySettings);
        });
    }

    public void ShowDeviceLimitReachedWarning()
    {
        ShowInMainWindow<DeviceLimitReachedWarning>();
    }

    public void ShowUcpSuccess()
    {
        ShowInMainWindow<UcpSuccessView>();
    }

    public void ShowUserProfile()
    {
        ShowInMainWindow<UserProfileView>();
    }

    /// <summary>
    /// Shown with replacement views suppressed, so only a blocking window can preempt it.
    /// </summary>
    public void ShowMultideviceConnection()
    {
        ShowInMainWindow<MultideviceConnectionView>(suppressReplacementView: true);
    }

    public void ShowSecureAccessStory()
    {
        ShowInMainWindow<SecureAccessStoryView>();
    }

    public void ShowWebProtectionStory()
    {
        ShowInMainWindow<WebProtectionStoryView>();
    }

    public void ShowGamingStory()
    {
        ShowInMainWindow<GamingStoryView>();
    }

    public void ShowCinemaStory()
    {
        ShowInMainWindow<CinemaStoryView>();
    }

    public void ShowJourneyStory()
    {
        ShowInMainWindow<JourneyStoryView>();
    }

    public void ShowVpnProviderInfoWaiting(bool suppressReplacementViews = false)
    {
        ShowInMainWindow<VpnProviderInfoWaitingView>(suppressReplacementViews);
    }

    /// <summary>
    /// Defaults the scenario to ProviderChange.
    /// </summary>
    public void ShowVpnStatement(IVpnStatement vpnStatement, Action? onAccepted = null, bool suppressReplacementViews = false)
    {
        ShowVpnStatement(vpnStatement, VpnStatementRequirementScenario.ProviderChange, onAccepted, suppressReplacementViews);
    }

    /// <summary>
    /// The optional accept callback is stored in the parameters through Option.FromReference.
    /// </summary>
    public void ShowVpnStatement(IVpnStatement vpnStatement, VpnStatementRequirementScenario scenario, Action? onAccepted = null, bool suppressReplacementViews = false)
    {
        ShowInMainWindow<VpnStatementView, VpnStatementViewModelParameters>(suppressReplacementViews, showSync: false, new VpnStatementViewModelParameters
        {
            StatementProxy = vpnStatement,
            CustomScenario = scenario,
            OnAcceptedNavigation = Option.FromReference(onAccepted)
        });
    }

    /// <summary>
    /// Looks the window up in the VisibleWindows registry by the view type it was registered under
    /// in GetOrCreateVisibleWindow.
    /// </summary>
    public Window GetVisibleWindow<TView>() where TView : class
    {
        VisibleWindow visibleWindow = _visibleWindows.FindWindow<TView>();
        return visibleWindow.Window;
    }

    /// <summary>
    /// Runs the checks against the license type currently held by the license state service.
    /// </summary>
    public bool TryToShowBlockingView(bool isManualInterruption)
    {
        return TryToShowBlockingView(_licenseStateService.LicenseType, isManualInterruption);
    }

    /// <summary>
    /// Converts raw license info into a BaseLicenseType through the factory, then runs the same
    /// checks.
    /// </summary>
    public bool TryToShowBlockingView(NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseInfo licenseInfo, bool isManualInterruption, Action? onAccepted = null)
    {
        BaseLicenseType licenseType = _licenseTypeFactory.CreateLicense(licenseInfo);
        return TryToShowBlockingView(licenseType, isManualInterruption, onAccepted);
    }

    /// <summary>
    /// Checks run in a fixed order and the first one that matches wins, returning true after it has
    /// requested a view. Region and unsupported-provider blocking come before the interruptibility
    /// check, so they apply even when the current main-window view may not be interrupted. The
    /// statement, license and tutorial blocks do not. A license still in activation is never
    /// blocked.
    /// </summary>
    private bool TryToShowBlockingView(BaseLicenseType licenseType, bool isManualInterruption, Action? onAccepted = null, bool canBlockByTutorial = true)
    {
        Guard.ArgumentIsNotNull(licenseType, null, "licenseType");
        Tracer.TraceInformation($"Going to try to show blocking view. Is mannual interruption: [{isManualInterruption}], license type info: [{licenseType.ToString()}]");

        if (licenseType.IsActivationInProgressLicense)
        {
            Tracer.TraceInformation("No need to show blocking view when license was changed to the InActivationProcessLicenseType license type.");
            return false;
        }
        if (TryToBlockByRegionsRestrictions())
        {
            Tracer.TraceInformation("Gui will be blocked by regions restrictions.");
            return true;
        }
        if (TryBlockByUnsupportedLicenseProviderRestrictions())
        {
            Tracer.TraceInformation("Gui will be blocked by unsupported provider in a license restrictions.");
            return true;
        }
        if (!CanMainWindowRegionBeInterrupted(licenseType, isManualInterruption))
        {
            Tracer.TraceInformation("Main window region view can't be interrupted. No need to show blocking view.");
            return false;
        }
        // The statement is skipped while an emergency provider change is active, because the
        // emergency logic shows its own statement through
        // OnVpnProviderEmergencyChangeLogicStepChanged.
        if (_guiBlockingChecker.NeedToBeBlockedWithStatement(licenseType) && (_vpnProviderEmergencyChangeLogic.State != VpnProviderEmergencyChangeLogicState.Active))
        {
            VpnProvider provider = licenseType.UnavailableModeInfoVpnProvider.Value;
            Tracer.TraceInformation($"Gui will be blocked with statement: {provider}.");

            IVpnStatement statement = _vpnStatementProviderWrapper.GetStatementForProvider(provider);
            ShowVpnStatement(statement, onAccepted, suppressReplacementViews: true);
            return true;
        }
        if (_guiBlockingChecker.NeedToBeBlockedWithLicense(licenseType))
        {
            Tracer.TraceInformation("Gui will be blocked with license.");
            ShowLicense();
            return true;
        }
        // canBlockByTutorial is false only when called from OnVpnProviderModeChanged, so a
        // provider-mode change cannot push the user into the tutorial or first-run wizard.
        if (canBlockByTutorial && _guiBlockingChecker.NeedToBeBlockedWithTutorial(licenseType))
        {
            Tracer.TraceInformation("Gui will be blocked with tutorial.");
            ShowTutorialOrFrwForce();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Views without parameters use object as the parameter type. A view model is then given
    /// parameters only if it implements INavigationAware&lt;object&gt;.
    /// </summary>
    private void ShowInMainWindow<T>(bool suppressReplacementView = false) where T : FrameworkElement
    {
        ShowInMainWindow<T, object>(suppressReplacementView);
    }

    /// <summary>
    /// The central main-window navigation, marshalled to the UI thread, synchronously when showSync
    /// is set. It has three outcomes in priority order: a blocking view, then a replacement view
    /// unless suppressed, then the requested view in the "MainWindow" region. The blocking
    /// controller receives a delegate that repeats this exact request with the same arguments, for
    /// it to run later.
    /// </summary>
    private void ShowInMainWindow<T, TParameters>(bool suppressReplacementView = false, bool showSync = false, TParameters? parameters = default(TParameters)) where T : FrameworkElement
    {
        Executers.InUiSyncOrAsync(delegate
        {
            if (_blockingWindowsNavigationController.TryToShowBlockingView(delegate
            {
                ShowInMainWindow<T, TParameters>(suppressReplacementView, showSync, parameters);
            }))
            {
                Tracer.TraceInformation($"Showing blocking view, skip navigation to {typeof(T).FullName}");
            }
            else if (!suppressReplacementView && _replacementViewNavigationController.TryToShowReplacementView<T>())
            {
                Tracer.TraceInformation($"Showing replacement view, skip navigation to {typeof(T).FullName}");
            }
            else
            {
                // Application.Current.MainWindow is cast with "as". If it is not a MainWindowView,
                // the window is null and ShowInWindowWithRegion's guard throws.
                ShowInWindowWithRegion<T, TParameters, DashboardView>(() => Application.Current.MainWindow as MainWindowView, "MainWindow", parameters);
            }
        }, showSync, null, null);
    }

    /// <summary>
    /// Navigates the named region and brings the window forward. TRootView is the view kept at the
    /// bottom of the region. Requesting the root itself navigates back when the region allows it,
    /// instead of adding another instance.
    /// </summary>
    private void ShowInWindowWithRegion<TTargetView, TParameters, TRootView>(Func<Window> getOrCreateWindow, string regionName, TParameters? parameters = default(TParameters)) where TTargetView : FrameworkElement where TRootView : FrameworkElement
    {
        Guard.ArgumentIsNotNull(regionName, null, "regionName");
        NavigationTrace.Tracer.TraceInformation($"Showing view {typeof(TTargetView).FullName}");

        Window window = getOrCreateWindow();
        Guard.ArgumentIsNotNull(window, null, "window");
        Region foundRegion = _regions.FindRegion(regionName);
        Guard.ArgumentIsNotNull(foundRegion, null, "region");
        RegionView? regionView;
        if (typeof(TTargetView) == typeof(TRootView) && foundRegion!.CanNavigateBack())
        {
            regionView = foundRegion!.NavigateBack<TTargetView, TParameters>(parameters);
        }
        else
        {
            // For any non-root target, the root is navigated first if the region does not contain
            // it yet. Example: ShowSettings on an empty region navigates DashboardView, raises its
            // navigation event, then navigates SettingsView.
            if (typeof(TTargetView) != typeof(TRootView) && foundRegion!.FindView<TRootView>() == null)
            {
                RegionView navigatedView = foundRegion!.Navigate<TRootView, object>();
                _viewNavigationEvents.NotifyNavigatedToViewWithViewModel(navigatedView.View, navigatedView.ViewModel);
            }
            regionView = foundRegion!.Navigate<TTargetView, TParameters>(parameters);
        }
        // The window is brought forward after navigation, even when the navigation produced no
        // view.
        window.ShowInFrontOfActiveWindow();
        // Navigation events and page statistics are sent only for a view that actually resulted.
        if (regionView != null)
        {
            _viewNavigationEvents.NotifyNavigatedToViewWithViewModel(regionView.View, regionView.ViewModel);
            _uiEventController.SendPageNavigationStatistic(regionView.View);
        }
        else if (!NativeConstants.IsReleaseMode)
        {
            // regionView is known to be null here, so in non-release builds this guard reports the
            // failed navigation. Release builds continue silently.
            Guard.IsNotNull(regionView, "viewInRegion is null after navigation", "viewInRegion");
        }
    }

    private void ShowWindow<TView>() where TView : Window
    {
        ShowWindow<TView, object>();
    }

    /// <summary>
    /// Always runs asynchronously on the UI thread. An existing window of type TView is reused, so
    /// a second call updates its parameters and re-shows it instead of opening a duplicate.
    /// </summary>
    private void ShowWindow<TView, TParameters>(TParameters? parameters = default(TParameters), WindowDisplaySettings? settings = null) where TView : Window
    {
        Executers.InUiAsync(delegate
        {
            NavigationTrace.Tracer.TraceInformation($"Showing window {typeof(TView).FullName}");
            Window window = GetOrCreateVisibleWindow<TView>(() => RapidUnityContainerExtensions.ResolveView<TView>(_container));
            // Parameters are passed only when the DataContext implements INavigationAware for
            // exactly TParameters. Otherwise they are ignored.
            if (window.DataContext is INavigationAware<TParameters> { } navigationAware)
            {
                navigationAware.SetParameters(parameters);
            }
            // Without display settings, the window is simply placed in front of the active window.
            // With them, the screen state decides the placement.
            if (settings != null)
            {
                ShowWindowWithDisplaySettings(window, settings);
            }
            else
            {
                window.ShowInFrontOfActiveWindow();
            }
            _viewNavigationEvents.NotifyNavigatedToView(window);
            _uiEventController.SendPageNavigationStatistic(window);
        });
    }

    /// <summary>
    /// Placement depends on the requested mode and on the current screen state, read once per call.
    /// Front and Default modes show in front unless a full-screen or presentation state is
    /// detected, in which case the window goes behind the full-screen window's handle. The Behind
    /// mode goes to the very bottom only during a presentation. Any other mode throws
    /// UnexpectedValueException.
    /// </summary>
    private void ShowWindowWithDisplaySettings(Window window, WindowDisplaySettings settings)
    {
        ScreenState screenState = _screenStateDetector.Value.GetScreenState();
        switch (settings.ShowMode)
        {
            case WindowShowMode.ShowInFrontOfActiveWindow:
            case WindowShowMode.ShowDefault:
                ViewLauncherTrace.Tracer.TraceInformation($"Showing window in front of active window, screen state is {screenState}");
                if (screenState != ScreenState.FullScreen && screenState != ScreenState.Presentation)
                {
                    window.ShowInFrontOfActiveWindow(true);
                }
                else
                {
                    window.ShowBehindFullscreenWindow(_screenStateDetector.Value.GetFullScreenWindowHwnd());
                }
                break;
            case WindowShowMode.ShowBehindActiveWindow:
                ViewLauncherTrace.Tracer.TraceInformation($"Showing window behind of active window, screen state is {screenState}");
                if (screenState != ScreenState.Presentation)
                {
                    window.ShowBehindActiveWindow();
                }
                else
                {
                    window.ShowWindowInBottom();
                }
                break;
            default:
                throw new UnexpectedValueException(settings.ShowMode, null, "settings.ShowMode");
        }
    }

    /// <summary>
    /// The registry is keyed by view type. On a miss, createWindow is called once, and the new
    /// window gets its icon, is registered under TView, is bound to the UI event controller and has
    /// its state watched. Reused windows skip all of this, so these bindings happen only once per
    /// window.
    /// </summary>
    private Window GetOrCreateVisibleWindow<TView>(Func<Window> createWindow) where TView : FrameworkElement
    {
        VisibleWindow visibleWindow = _visibleWindows.FindWindow<TView>();
        if (visibleWindow != null)
        {
            return visibleWindow.Window;
        }
        Window window = createWindow();
        WindowIconManager.SetWindowIcon(window);
        _visibleWindows.RegisterWindow<TView>(window);
        _uiEventController.BindToWindow(window);
        _windowStateToViewActivationStateBinder.StartWatchingWindowState(window);
        return window;
    }

    /// <summary>
    /// Navigation inside an element, outside region navigation, still produces page statistics and
    /// a navigation event carrying the navigation type.
    /// </summary>
    private void OnNavigatedToElement(object sender, ElementNavigationArgs args)
    {
        _uiEventController.SendPageNavigationStatistic(args.Element);
        _viewNavigationEvents.NotifyNavigatedToView(args.Element, args.NavigationType);
    }

    /// <summary>
    /// Waiting for regional info takes priority over the unavailable-regions page. Each one
    /// suppresses replacement views so that its own replacement mapping does not recurse.
    /// </summary>
    private bool TryToBlockByRegionsRestrictions()
    {
        if (_guiBlockingChecker.NeedToBeBlockedWithRegionalInfo())
        {
            Tracer.TraceInformation("Gui will be blocked with waiting view");
            ShowVpnProviderInfoWaiting(suppressReplacementViews: true);
            return true;
        }
        if (_guiBlockingChecker.NeedToBeBlockedWithUnavailableRegionsPage())
        {
            Tracer.TraceInformation("Gui will be blocked with unavailable regions stub cause there are no available regions.");
            ShowUnavailableRegionsPage();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Shows the unsupported-provider page when the checker requires it and reports whether it did.
    /// </summary>
    private bool TryBlockByUnsupportedLicenseProviderRestrictions()
    {
        if (_guiBlockingChecker.NeedToBeBlockedWithUnsupportedProviderPage())
        {
            Tracer.TraceInformation("Gui will be blocked with unknown provider stub cause there is unsupported provider in a license.");
            ShowUnsupportedProviderPage();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Delegates to the checker, which weighs the license type and whether the interruption was
    /// manual.
    /// </summary>
    private bool CanMainWindowRegionBeInterrupted(BaseLicenseType licenseType, bool isManualInterruption)
    {
        return _guiBlockingChecker.MainWindowRegionViewCanBeInterrupted(licenseType, isManualInterruption);
    }

    /// <summary>
    /// Queued on the UI thread. Three cases skip blocking entirely. The first is an in-activation
    /// license resolving to its own stored inner license. The second is a likely emergency provider
    /// switch. The third is a main window that is neither visible nor minimized. Otherwise the
    /// blocking checks run, and if nothing blocks, a tutorial left open after an expired license is
    /// renewed is closed by showing the dashboard.
    /// </summary>
    private void OnLicenseInfoChanged(BaseLicenseType oldLicense, BaseLicenseType newLicense)
    {
        Executers.InUiAsync(delegate
        {
            Tracer.TraceInformation("Recieved LicenseInfoChanged event. Going to try to show blocking view.");
            if (oldLicense is InActivationProcessLicenseType inActivationProcessLicenseType && inActivationProcessLicenseType.InternalLicenseEquals(newLicense))
            {
                Tracer.TraceInformation("No need to show blocking view when InActivationProcessLicenseType license type was changed to an inner saved license type.");
            }
            else if (IsPossibleVpnProviderSwitch(oldLicense, newLicense))
            {
                Tracer.TraceInformation("Possible vpn provider emergency switch, skip showing blocking view on license changed");
            }
            else if (!_visibleViewsController.IsMainWindowVisible && !_visibleViewsController.IsMainWindowMinimized)
            {
                Tracer.TraceInformation("Main window is not visible, do not try to show blocking views on license changed");
            }
            else
            {
                Tracer.TraceInformation("Try to show blocking view on license changed.");
                if (TryToShowBlockingView(isManualInterruption: false))
                {
                    Tracer.TraceInformation("Need to show blocking view.");
                }
                else if (ShouldAutoNavigateFromTutorialInCaseLicenseBecameAvailable(oldLicense, newLicense))
                {
                    Tracer.TraceInformation($"Auto navigate from Tutorial, license changed from {oldLicense.LicenseMode} to {newLicense.LicenseMode}");
                    ShowMainWindow();
                }
            }
        });
    }

    /// <summary>
    /// When the current license needs a statement, an emergency switch may be in progress, so
    /// nothing is interrupted. Otherwise the blocking checks run with tutorial blocking disabled.
    /// </summary>
    private void OnVpnProviderModeChanged()
    {
        Executers.InUiAsync(delegate
        {
            Tracer.TraceInformation("Recieved VpnProviderModeChanged event. Going to try to show blocking view.");
            BaseLicenseType licenseType = _licenseStateService.LicenseType;
            if (_guiBlockingChecker.NeedToBeBlockedWithStatement(licenseType))
            {
                Tracer.TraceInformation("License is UnavailableLicenseType and it can be emergency switch. No need interrupt scanrio.");
            }
            else
            {
                TryToShowBlockingView(licenseType, isManualInterruption: false, null, canBlockByTutorial: false);
            }
        });
    }

    /// <summary>
    /// True only when both license IDs are non-empty and ordinally equal, both providers are known
    /// and differ, the old traffic mode is Full, and the new license's original traffic mode before
    /// becoming unavailable is Full. Example: old ("L1", provider A, Full) and new ("L1", provider
    /// B, unavailable-original Full) gives true. The same pair with provider A on both sides gives
    /// false.
    /// </summary>
    private bool IsPossibleVpnProviderSwitch(BaseLicenseType oldLicense, BaseLicenseType newLicense)
    {
        string oldLicenseId = oldLicense.LicenseId;
        string newLicenseId = newLicense.LicenseId;
        VpnProvider? oldLicenseVpnProvider = oldLicense.VpnProvider;
        VpnProvider? newLicenseVpnProvider = newLicense.VpnProvider;
        bool isOldLicenseWasAvailable = oldLicense.TrafficMode == TrafficMode.Full;
        TrafficMode? unavailableOriginalTrafficMode = newLicense.UnavailableOriginalTrafficMode;
        bool isNewLicenseWasUnavailable = unavailableOriginalTrafficMode == TrafficMode.Full;
        bool result = !string.IsNullOrEmpty(oldLicenseId) && !string.IsNullOrEmpty(newLicenseId) && oldLicenseVpnProvider.HasValue && newLicenseVpnProvider.HasValue && string.Equals(oldLicenseId, newLicenseId, StringComparison.Ordinal) && oldLicenseVpnProvider!.Value != newLicenseVpnProvider!.Value && isOldLicenseWasAvailable && isNewLicenseWasUnavailable;
        return result;
    }

    /// <summary>
    /// Example: ExpiredTrial to any mode outside the two expired modes, while TutorialView is
    /// visible and the user guide no longer requests a tutorial, gives true. ExpiredTrial to
    /// ExpiredNonTrial gives false.
    /// </summary>
    private bool ShouldAutoNavigateFromTutorialInCaseLicenseBecameAvailable(BaseLicenseType oldLicense, BaseLicenseType newLicense)
    {
        return oldLicense.LicenseMode.In(LicenseMode.ExpiredTrial, LicenseMode.ExpiredNonTrial) && newLicense.LicenseMode.NotIn(LicenseMode.ExpiredTrial, LicenseMode.ExpiredNonTrial) && _visibleViewsController.IsViewVisible<TutorialView>() && !_userGuideService.ShouldShowTutorial;
    }

    /// <summary>
    /// The provider comes from the new provider's license object info. The guard throws if it
    /// cannot be determined. Accepting the statement calls the emergency logic's
    /// OnVpnStatementAccepted.
    /// </summary>
    private void ShowVpnStatementByVpnProviderEmergencyChange(VpnProviderForcedSwitchInfo switchInfo)
    {
        VpnProvider? licenseProvider = switchInfo.NewProviderLicense.LicenseObjectInfo.LiftToNullable((LicenseObjectInfo loi) => loi.VpnProvider);
        Guard.IsNotNull(licenseProvider, "Could not identify license's VPN provider for emergency vpn statement showing", "licenseProvider");
        IVpnStatement statementForProvider = _vpnStatementProviderWrapper.GetStatementForProvider(licenseProvider.Value);
        ShowVpnStatement(statementForProvider, _vpnProviderEmergencyChangeLogic.OnVpnStatementAccepted, suppressReplacementViews: true);
    }

    /// <summary>
    /// Only two steps trigger navigation: PremiumToPremiumVpnStatement shows the statement, and
    /// NotStarted returns to the dashboard. Other steps only log. No UI marshalling is done here
    /// because ShowInMainWindow performs it.
    /// </summary>
    private void OnVpnProviderEmergencyChangeLogicStepChanged(VpnProviderEmergencyChangeLogicStep step, Option<VpnProviderForcedSwitchInfo> switchInfo)
    {
        Tracer.TraceInformation($"On VPN provider emergency logic step changed: {step}");
        if (step == VpnProviderEmergencyChangeLogicStep.PremiumToPremiumVpnStatement)
        {
            Guard.Assert(switchInfo.HasValue, null, "switchInfo.HasValue");
            ShowVpnStatementByVpnProviderEmergencyChange(switchInfo.Value);
        }
        else if (step == VpnProviderEmergencyChangeLogicStep.NotStarted)
        {
            ShowMainWindow();
        }
    }

    /// <summary>
    /// Both stub pages are themselves registered as replacement views, so suppressing replacement
    /// views here prevents the controller from calling back into the same method.
    /// </summary>
    private void ShowUnavailableRegionsPage()
    {
        ShowInMainWindow<UnavailableRegionsView>(suppressReplacementView: true);
    }

    private void ShowUnsupportedProviderPage()
    {
        ShowInMainWindow<UnsupportedProviderView>(suppressReplacementView: true);
    }
}
