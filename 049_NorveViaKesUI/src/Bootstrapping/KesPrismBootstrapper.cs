using NorveVia.Kis.UI.MainWindow.View;
using NorveVia.Kis.UI.MainWindow.ViewModel;
using NorveVia.Kes.UI.MainWindow.ViewModel;
using NorveVia.Kes.UI.Shell.ProgressTaskBar;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kes.UI.Bootstrapping
{
    /// <summary>
    /// Prism bootstrapper of KES: registers the main window container with the KES view model and
    /// progress task bar.
    /// </summary>
    public sealed class KesPrismBootstrapper : PrismBootstrapper
    {
        public KesPrismBootstrapper(IUnityContainer container)
            : base(container)
        {
        }

        protected override void RegisterMainWindowContainer()
        {
            // The main menu's selection service, which the main window container's view model takes.
            Container.RegisterType<NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection.ISelectionMenuItemService, NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection.SelectionMenuItemService>(LifetimeType.Singleton);
            Container.RegisterType<ProgressTaskBarServiceInitializer, KesProgressTaskBarServiceInitializer>(LifetimeType.Singleton);
            Container.RegisterType<AppMainWindowContainer, BbMainWindowContainer>();
            Container.RegisterType<MainWindowContainerViewModel, KesMainWindowContainerViewModel>();
            Container.RegisterViewAndViewModelFactory<AppMainWindowContainer, MainWindowContainerViewModel>();
        }
    }
}
