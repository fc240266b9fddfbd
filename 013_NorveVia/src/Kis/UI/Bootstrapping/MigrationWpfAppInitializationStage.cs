/*
 * Starts the WPF application for migration mode. It resolves the shell startup parameters, which
 * the migration bootstrapper maps to the migration parameters. It then registers a reduced set of
 * main window services and hands start-up to the inherited StartWpfApp. Navigation is covered by a
 * nested controller stub that accepts every request and does nothing.
 */
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Migration.Services;
using NorveVia.Kis.UI.MainWindow.View;
using NorveVia.Kis.UI.Services.ProductFeatures.Details;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public sealed class MigrationWpfAppInitializationStage : WpfAppInitializationStage
    {
      protected override void Run(IUnityContainer container)
      {
        // Resolves the migration parameters instance through the ShellStartupParameters mapping.
        var startupParameters = container.Resolve<ShellStartupParameters>();

        // Dependencies are registered before the app starts, so they can be resolved during
        // start-up.
        RegisterDependencies(container);
        StartWpfApp(startupParameters, container);
      }

      private static void RegisterDependencies(IUnityContainer container)
      {
        container.RegisterType<IShellMainWindowNavigationController, MainWindowNavigationControllerStub>(LifetimeType.Singleton);

        container.RegisterType<IMainWindowViewProvider, MainWindowViewProvider>(LifetimeType.Singleton);

        // The factory passes the region name directly. Back navigation works on the same
        // "InnerMainWindowRegion" that the finalization stage navigates to the migrating page.
        container.RegisterType<INavigationService, BackNavigationService>(
                    LifetimeType.Singleton,
                    new InjectionFactory(c => new BackNavigationService(c.Resolve<ViewNavigationEvents>(), 
                                                                      c.Resolve<IRegionManager>(), 
                                                                      "InnerMainWindowRegion")));

        // Registered as itself with singleton lifetime.
        container.RegisterType<MainWindowVisualStateService>(LifetimeType.Singleton);
      }

      /// <summary>
      /// Satisfies the main window navigation controller interface without navigating. Every Show
      /// method returns one shared completed task, and back navigation is reported as unavailable.
      /// </summary>
      private sealed class MainWindowNavigationControllerStub : IShellMainWindowNavigationController
      {
        public MainWindowNavigationControllerStub()
        {
          // Created once per stub and reused. Task.FromResult yields a task that is already
          // complete with Success, so awaiting callers continue at once.
          _completedTask = Task.FromResult(UrlNavigationResult.Success);
        }

        /// <summary>
        /// Always false, so the back navigation state never changes.
        /// </summary>
        public bool IsNavigationBackEnabled => false;

	      /// <summary>
	      /// Declared only to satisfy the interface; the stub never raises it.
	      /// </summary>
	      public event System.EventHandler IsNavigationBackEnabledChanged;

	      private readonly Task<UrlNavigationResult> _completedTask;

          /// <summary>
          /// Methods typed as non-generic Task return the same Task&lt;UrlNavigationResult&gt;,
          /// which converts implicitly to its base type.
          /// </summary>
          public Task ShowSettingsPage() => _completedTask;
          public Task ShowSupport() => _completedTask;
          public Task ShowBetaFeedbackWindow() => _completedTask;
          public Task ShowSettings(SettingsTabId settingsTabId) => _completedTask;
          public Task ShowMarketplace(IDictionary<string, object> navigationContextParameters = null) => _completedTask;
          public Task ShowProductOfferDetailsInMarketplace(string item, IDictionary<string, object> navigationContextParameters, PurchaseScenario scenario) => _completedTask;
          public Task ShowNewsList(PurchaseScenario scenario) => _completedTask;
          public Task ShowLicenseAdditionalInfo() => _completedTask;
          public Task ShowDeviceProtectionSettingsCatalogPage() => _completedTask;
          public Task ShowPerformanceSettingsPage() => _completedTask;
          public Task ShowSelfDefenceSettingsPage() => _completedTask;
          public Task ShowDashboard() => _completedTask;
          /// <summary>
          /// The only void member; it ignores the approval state.
          /// </summary>
          public void ShowKesKsnAgreementOnStartup(KsnApprovalState ksnApprovalState) { }
          public Task ShowDashboard(ShowViewMode showMode) => _completedTask;
          public Task ShowProtection() => _completedTask;
          public Task ShowSmartHome(PurchaseScenario scenario) => _completedTask;
          public Task ShowScan(PurchaseScenario scenario) => _completedTask;
          public Task ShowUpdater(PurchaseScenario scenario) => _completedTask;
          public Task ShowAccountPage(PurchaseScenario scenario) => _completedTask;
          public Task ShowPrivacyProtection(PurchaseScenario scenario) => _completedTask;
          public Task ShowPrivacyProtection(PurchaseScenario scenario, bool showZalsalioPromo) => _completedTask;
          public Task ShowPerformanceTools(PurchaseScenario scenario) => _completedTask;
          public Task ShowPremiumServices() => _completedTask;
          public Task ShowSearch() => _completedTask;
          public Task ShowRaVpn() => _completedTask;
          public Task ShowExtendProtectionPromoOrAccountPage(PurchaseScenario scenario) => _completedTask;
          public Task ShowStatisticsPage() => _completedTask;
          /// <summary>
          /// The only member exposing the result type; callers get Success without any page being
          /// shown.
          /// </summary>
          public Task<UrlNavigationResult> ShowMobileProtectionPage(PurchaseScenario scenario) => _completedTask;
      }
    }
}
