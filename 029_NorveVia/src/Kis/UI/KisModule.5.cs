/*
 * Configures the container and startup pipeline for this module, and every method here works
 * through the shared _container field. Some methods register chat, hot key and
 * incompatible-software services and their views. Others map main-menu and footer items to pages,
 * set up lazily computed product-type flags, and add warmup and finalization steps to their
 * stages. The steps are handed to each stage in the order they are listed.
 */
using System;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Chat.Common.Services;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Chat.View;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Logic;
using NorveVia.Kis.UI.IncompatibleSoftware;
using NorveVia.Kis.UI.IncompatibleSoftware.View;
using NorveVia.Kis.UI.IncompatibleSoftware.ViewModel;
using NorveVia.Kis.UI.Licensing.View;
using NorveVia.Kis.UI.MainWindow.Kis.MainMenu;
using NorveVia.Kis.UI.MainWindow.Kis.MainMenu.Footers;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Category;
using NorveVia.Kis.UI.Onboarding;
using NorveVia.Kis.UI.Onboarding.Services;
using NorveVia.Kis.UI.PerformanceTools.View;
using NorveVia.Kis.UI.PremiumServices.View;
using NorveVia.Kis.UI.PrivacyProtection.View;
using NorveVia.Kis.UI.Protection.View;
using NorveVia.Kis.UI.Services.HotKey;
using NorveVia.Kis.UI.Settings.View;
using NorveVia.Kis.UI.SmartHome.View;
using NorveVia.Kis.UI.Support.View;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Kis.UI.Ipm.Marketplace.View;


namespace NorveVia.Kis.UI
{
    public partial class KisModule : PlatformModule
    {
        private void InitializeHotKey()
        {
            // No lifetime argument is passed here, so the container's default lifetime applies,
            // unlike the singleton registration below.
            _container.RegisterType<HotKeyService>();
        }

        private void InitializeIncompatibleSoftware()
        {
            // Registered as a singleton, so every resolution of the interface shares one launcher
            // instance.
            _container.RegisterType<NorveVia.Platform.NativeInterop.Eka.Bl.IInteractiveIncompatibleSoftwareScannerLauncher, IncompatibleSoftwareScannerLauncher>(Lifetime.LifetimeType.Singleton);
            _container.RegisterViewAndViewModelFactory<IncompatibleSoftwareWizard, IncompatibleSoftwareWizardViewModel>();
        }

        private void InitializeChat()
        {
            _container.RegisterType<IChatViewLauncher, ChatViewLauncher>();
            _container.RegisterType<IMessageFactory, MessageFactory>();
            _container.RegisterType<IMessageBuilder, MessageBuilder>();
            _container.RegisterType<IChatLogicFactory, ChatLogicFactory>();
            _container.RegisterType<IUcpConnectionSubLogicFactory, UcpConnectionSubLogicFactory>();
            _container.RegisterType<ILicenseActivationLogic, LicenseActivationLogic>();
            // BackgroundScanLogic is the only singleton in this group, so every consumer shares
            // its state. The other chat types use the default lifetime.
            _container.RegisterType<BackgroundScanLogic>(Lifetime.LifetimeType.Singleton);
            _container.RegisterType<OnBoardingLogic>();
            _container.RegisterViewAndViewModelFactory<ChatPage, ChatPageViewModel>();
        }

        private void RegisterMenuPanelViews()
        {
            // The controller is resolved and configured inside a single Executers.InUiSync
            // delegate rather than directly in this method.
            Executers.InUiSync(() =>
            {
                var menuPanelViewsController = _container.Resolve<MenuPanelViewsController>();

                // Pages are keyed by their type's FullName string, so moving or renaming a page
                // type changes the key this item maps to.
                menuPanelViewsController.RegisterMenuAwareView(typeof(ProtectionItem), typeof(ProtectionPage).FullName);

                menuPanelViewsController.RegisterMenuAwareView(typeof(PerformanceItem), typeof(PerformancePage).FullName);

                menuPanelViewsController.RegisterMenuAwareView(typeof(PrivacyItem), typeof(PrivacyProtectionPage).FullName);

                menuPanelViewsController.RegisterMenuAwareView(typeof(PremiumServicesItem), typeof(PremiumServicesView).FullName);

                menuPanelViewsController.RegisterMenuAwareView(typeof(SmartHomeItem), typeof(SmartHomePage).FullName);

                menuPanelViewsController.RegisterMenuAwareView(typeof(AccountItem), typeof(AccountPage).FullName);

                // Footer registrations take a third argument. Settings, Marketplace and Support
                // pass null; only News passes a list.
                menuPanelViewsController.RegisterFooterMenuAwareView(typeof(SettingsItem), typeof(SettingsCategoriesPage).FullName, null);

                menuPanelViewsController.RegisterFooterMenuAwareView(typeof(MarketplaceItem), typeof(MarketplacePage).FullName, null);

                // The News footer item opens the notification center and is given the status and
                // recommendation category view model types.
                menuPanelViewsController.RegisterFooterMenuAwareView(typeof(NewsItem), typeof(NotificationCenter.View.NotificationCenter).FullName, new[]
                {
                    typeof(StatusNotificationsCategoryViewModel),
                    typeof(RecommendationNotificationsCategoryViewModel)
                });

                menuPanelViewsController.RegisterFooterMenuAwareView(typeof(SupportItem), typeof(SupportWindow).FullName, null);
                
                // Marketplace and Settings pages are also footer views above; registering them
                // here ties the reset of menu selection to first-level navigation to those pages.
                menuPanelViewsController.RegisterResetMenuItemSelectionOnFirstLevelNavigationView(typeof(MarketplacePage).FullName);

                menuPanelViewsController.RegisterResetMenuItemSelectionOnFirstLevelNavigationView(typeof(SettingsCategoriesPage).FullName);

                // Unlike the view registrations above, these last two calls take an item type
                // rather than a view name.
                menuPanelViewsController.RegisterDeprecatedRewindRegionBackNavigationView(typeof(NewsItem));

                // SupportItem is handled as external-window navigation, matching its SupportWindow
                // view rather than an in-window page.
                menuPanelViewsController.RegisterExternalWindowNavigationView(typeof(SupportItem));
            });
        }

        private void InitializeEnvironment()
        {
            // ProductType is resolved only on the first read of any of these flags, because each
            // flag reads _productType.Value. For example, for DaldarioFreeAntiVirus,
            // _isFreeAntivirus becomes true and both _isNot flags are true, since it matches
            // neither excluded type.
            _productType = new Lazy<ProductType>(() => _container.Resolve<ProductType>());
            _isNotZennonixFs = new Lazy<bool>(() => _productType.Value != ProductType.DaldarioSmallOfficeSecurityForFileServer);
            _isNotZennonixPs = new Lazy<bool>(() => _productType.Value != ProductType.Ksosps);
            _isFreeAntivirus = new Lazy<bool>(() => _productType.Value == ProductType.DaldarioFreeAntiVirus);
        }
        
        private void InitializeWarmupSteps()
        {
            // The warmup stage is resolved from the container and receives five steps, from main
            // views to the step that publishes warmup completion.
            var stage = _container.Resolve<WarmupUiStage>();

            stage.RegisterStep<MainViewsWarmupStep>();
            stage.RegisterStep<WarmupNavigationStep>();
            stage.RegisterStep<InitializeProfileCacheStep>();
            stage.RegisterStep<CustomServicesWarmupStep>();
            stage.RegisterStep<PublishWarmupFinishedStep>();
        }

        private void InitializeFinalizationSteps()
        {
            // Twelve finalization steps are registered here, in order from type discovery to
            // search tree initialization.
            var stage = _container.Resolve<FinalizationActionsStageBase>();

            stage.RegisterStep<DiscoveryTypesStep>();
            stage.RegisterStep<ThemesInitializationStep>();
            stage.RegisterStep<HostUiServicesStep>();
            stage.RegisterStep<SubscribeOnProductEventsStep>();
            stage.RegisterStep<StartMonitoringServicesStep>();
            stage.RegisterStep<DisableMemoryTracesStep>();
            stage.RegisterStep<InitializeJumpListStep>();
            stage.RegisterStep<MainWindowClosingHandlersInitializationStep>();
            stage.RegisterStep<CheckNewDumpsStep>();
            stage.RegisterStep<AutoTestFacadeInitializationStep>();
            stage.RegisterStep<KisStartRequestsProcessingStep>();
            stage.RegisterStep<SearchTreeInitializationStep>();
        }
    }
}
