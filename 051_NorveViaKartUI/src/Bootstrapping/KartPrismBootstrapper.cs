/*
 * Overrides the registration step for the main window container so that it uses Kart-specific
 * services and view models. The override replaces the base step, and no call to the base method is
 * shown.
 */
using NorveVia.Kart.UI.MainWindow.ViewModel;
using NorveVia.Kart.UI.ProgressTaskBar;
using NorveVia.Kart.UI.Services.Notifications;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.MainWindow.View;
using NorveVia.Platform.UI.Shell.MainWindow.Controls.MainMenu.MenuItemSelection;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kart.UI.Bootstrapping
{
    public sealed class KartPrismBootstrapper : PrismBootstrapper
    {
        public KartPrismBootstrapper(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Each registration here binds an interface or base type to its Kart implementation in the
        /// shared container.
        /// </summary>
        protected override void RegisterMainWindowContainer()
        {
            // Notifications, menu selection, the progress task bar initializer and the window view
            // model are singletons. The container view is registered without a lifetime and is
            // paired with its view model through a view and view-model factory.
            base.Container
                .RegisterType<INotificationsController, NotificationsController>(LifetimeType.Singleton)
                .RegisterType<ISelectionMenuItemService, SelectionMenuItemService>(LifetimeType.Singleton)
                .RegisterType<ProgressTaskBarServiceInitializer, KartProgressTaskBarServiceInitializer>(LifetimeType.Singleton)
                .RegisterType<AppMainWindowContainer, BbMainWindowContainer>()
                .RegisterType<KartMainWindowContainerViewModel>(LifetimeType.Singleton)
                .RegisterViewAndViewModelFactory<AppMainWindowContainer, KartMainWindowContainerViewModel>();
        }
    }
}
