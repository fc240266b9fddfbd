/*
 * Shell navigation controller for this edition. The constructor forwards all of its stage and
 * service dependencies unchanged to ShellNavigationControllerBase. Every navigation method, the
 * overridden ones and the UCP connection chat entry points from IUcpConnectionChatNavigator alike,
 * hands a lambda to the base class's NavigateAfterFinalizationStage and returns its Task. The
 * lambda receives an IKisViewNavigator and calls the matching navigator method, passing its
 * arguments through unchanged. The four chat methods differ only in how they build
 * UcpConnectionChatParameters: plainly, with a FeatureId of PremiumServices or ProtectDevices, or
 * with the recommendation registration scenario.
 */
using NorveVia.Kis.UI.Bootstrapping;
namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    using System;
    using System.Threading.Tasks;
    using NorveVia.Kis.UI.Ucp.Services;
    using NorveVia.Kis.UI.UcpRegistration.ViewModel;
    using Bootstrapping;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ViewNavigation;
    using Platform.NativeInterop.Eka.Ui.Services;
    using Kis.UI.Shell.Ucp.Chat;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;

    public sealed class KisShellNavigationController : ShellNavigationControllerBase<IKisViewNavigator>, IUcpConnectionChatNavigator
    {  
        /// <summary>
        /// Stages are passed as objects and services as factory delegates; this class stores none
        /// of them and adds no setup of its own.
        /// </summary>
        public KisShellNavigationController(LoadModulesStage loadModulesStage, FinalizationActionsStageBase finalizationActionsStage, ShowStartupWindowStage showStartupWindowStage, 
            ISetupCriticalInfrastructureStage setupCriticalInfrastructureStage, IMainWindowServicesInitializationStage mainWindowServicesInitializationStage, Func<NavigationInMainWindow> navigationInMainWindow, Func<IKisViewNavigator> navigationController, Func<INavigateToTargetService> navigateToTargetService, Func<ISplashScreen> splashScreen, Func<MainWindowNavigationController> mainWindowNavigationController, Func<NavigationRestrictor> navigationRestrictor) 
            : base(loadModulesStage, finalizationActionsStage, showStartupWindowStage, setupCriticalInfrastructureStage, mainWindowServicesInitializationStage, navigationInMainWindow, navigationController, navigateToTargetService, splashScreen, mainWindowNavigationController, navigationRestrictor)
        {
        }

        public override Task ShowPrivacyProtection(PurchaseScenario scenario)
        {
            return NavigateAfterFinalizationStage(n => n.ShowPrivacyProtection(scenario));
        }

        public override Task ShowPrivacyProtection(PurchaseScenario scenario, bool showZalsalioPromo)
        {
            // The promo flag is forwarded as given, next to the purchase scenario.
            return NavigateAfterFinalizationStage(n => n.ShowPrivacyProtection(scenario, showZalsalioPromo));
        }

        public override Task ShowPerformanceTools(PurchaseScenario scenario)
        {
            return NavigateAfterFinalizationStage(n => n.ShowPerformanceTools(scenario));
        }

        public override Task ShowSmartHome(PurchaseScenario scenario)
        {
            return NavigateAfterFinalizationStage(n => n.ShowSmartHome(scenario));
        }

        public override Task ShowNewsList(PurchaseScenario scenario)
        {
            return NavigateAfterFinalizationStage(n => n.ShowNewsList(scenario));
        }

        public override Task ShowMarketplace(System.Collections.Generic.IDictionary<string, object> navigationContextParameters = null)
        {
            // A null parameter dictionary, the default, is passed to the navigator as null.
            return NavigateAfterFinalizationStage(n => n.ShowMarketplace(navigationContextParameters));
        }

        public override Task ShowPremiumServices()
        {
            return NavigateAfterFinalizationStage(n => n.ShowPremiumServices());
        }

        public Task ShowUcpConnectionChat(Action OnConnectionCompleted)
        {
            // The completion callback is passed through unchanged, together with a true flag that
            // all three callback-taking chat methods share.
            return NavigateAfterFinalizationStage(navigator => 
                navigator.ShowUcpConnectionChat(new UcpConnectionChatParameters(OnConnectionCompleted, true)));
        }

        public Task ShowUcpConnectionChatViaPremiumServices(Action OnConnectionCompleted)
        {
            return NavigateAfterFinalizationStage(navigator =>
                navigator.ShowUcpConnectionChat(new UcpConnectionChatParameters(FeatureId.PremiumServices, OnConnectionCompleted, true)));
        }

        public Task ShowUcpConnectionChatViaProtectDevices(Action OnConnectionCompleted)
        {
            return NavigateAfterFinalizationStage(navigator =>
                navigator.ShowUcpConnectionChat(new UcpConnectionChatParameters(FeatureId.ProtectDevices, OnConnectionCompleted, true)));
        }

        public Task ShowUcpConnectionChatViaRecommendation()
        {
            // This entry point takes no callback; the parameters carry only the
            // ConnectFromRecommendation scenario.
            return NavigateAfterFinalizationStage(navigator =>
                navigator.ShowUcpConnectionChat(new UcpConnectionChatParameters(UcpRegistrationScenario.ConnectFromRecommendation)));
        }
    }
}
