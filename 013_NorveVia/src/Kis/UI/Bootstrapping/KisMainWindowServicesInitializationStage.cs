/*
 * Initializes the main window services. It first resolves the product state tracer and then runs
 * the base stage. After that it resolves two IPM content collections, may push the UI culture to
 * the locale manager and registers the dashboard item with the menu panel. Several steps resolve a
 * service only to make the container create it, and the result is discarded.
 */
using NorveVia.Kis.UI.MainWindow.Kis.MainMenu;
using NorveVia.Kis.UI.ShellScaling;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.UI.Shell.Bootstrapping.MainWindowServiceInitializationStage;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services.Trace;
using NorveVia.UI.Core.Locale;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public class KisMainWindowServicesInitializationStage : MainWindowServicesInitializationStageBase
    {
      #region IInitializationStage

      protected override void Run(IUnityContainer container)
      {
        // Resolved before base.Run so the tracer exists before the base services are set up.
        container.Resolve<IProductStateTracer>();

        base.Run(container);
        
        ResolveDefaultIpmContentCollections(container);
        UpdateServiceLocaleIfNeeded(container);

        RegisterMenuPanelDashboard(container);
      }
      #endregion IInitializationStage

      #region Private methods
      
      private void ResolveDefaultIpmContentCollections(IUnityContainer container)
      {
        container.Resolve<IpmContentCollection<SupportChatLinkSettings>>();
        container.Resolve<IpmContentCollection<UpgradeProtectionPage>>();
      }

      private void UpdateServiceLocaleIfNeeded(IUnityContainer container)
      {
        bool isAutotestMode = container.Resolve<ShellStartupParameters>().IsAutotestMode;
        // Autotest runs never change the service locale.
        if (isAutotestMode) return;
      	var localeManagerProxy = container.Resolve<IProductLocaleManagerProxy>();
      	// The locale is pushed only when the proxy reports that the user cannot switch
      	// localization; in that case it receives the full culture name from
      	// LocalizationPropertiesManager.
      	bool isUserSwitched = !localeManagerProxy.CanUserSwitchLocalization();
        if ( isUserSwitched )
        {
          localeManagerProxy.UpdateLocale(LocalizationPropertiesManager.FullCultureName);
        }
      }

      private void RegisterMenuPanelDashboard(IUnityContainer container)
      {
        // The dashboard is registered by its type, DashboardItem.
        container.Resolve<MenuPanelViewsController>().RegisterDashboard(typeof(DashboardItem));
      }
      #endregion Private methods
    }
}
