/*
 * Registers the product's main window services and main window container for the Prism
 * bootstrapper. This covers menu item selection, the progress task bar initializer and two
 * optional controllers. The main window container is mapped to its concrete view and view model,
 * and a factory pairing them is registered.
 */
using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel;
using NorveVia.Kis.UI.MainWindow.View;
using NorveVia.Kis.UI.MainWindow.ViewModel;
using NorveVia.Kis.UI.Services.ProductFeatures.Details;
using NorveVia.Kis.UI.Shell.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.Details;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public sealed class KisPrismBootstrapper : PrismBootstrapper
    {
      #region Constructors
      
      public KisPrismBootstrapper(IUnityContainer container)
        : base(container) { }

      #endregion Constructors

      /// <inheritdoc />
      protected override void RegisterMainWindowContainer()
      {
        Container.RegisterType<ISelectionMenuItemService, SelectionMenuItemService>(LifetimeType.Singleton);
        Container.RegisterType<ProgressTaskBarServiceInitializer, KisProgressTaskBarServiceInitializer>(LifetimeType.Singleton);
        
        // The condition lambda returns true, so the registration callback is always enabled. Each
        // optional service is registered as a transient mapping, with no lifetime given.
        Container.RegisterOptionalService<ITfuWizardController>(
                  c => c.RegisterType<ITfuWizardController, TfuAgreementsWizardViewModel>(),
                  () => true);

        Container.RegisterOptionalService<IWiFiProtectionStateController>(
                  c => c.RegisterType<IWiFiProtectionStateController, WiFiProtectionStateController>(),
                  () => true);

        // Main window registration
        Container.RegisterType<AppMainWindowContainer, BbMainWindowContainer>();
        Container.RegisterType<MainWindowContainerViewModel, KisMainWindowContainerViewModel>();
        // Relies on the two mappings above so the factory can build BbMainWindowContainer with
        // KisMainWindowContainerViewModel.
        Container.RegisterViewAndViewModelFactory<AppMainWindowContainer, MainWindowContainerViewModel>();
      }   
    }
}
