/*
 * Runs the shared main-window service initialization, then adds this product's dashboard item to
 * the menu panel controller and registers the popup placement service.
 */
using NorveVia.Platform.UI.Shell.Bootstrapping.MainWindowServiceInitializationStage;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.UI.Core.IoC.Metatypes;
using NorveVia.Kart.UI.Services.Features;

namespace NorveVia.Kart.UI.Bootstrapping
{
    public sealed class MainWindowServicesInitializationStage : MainWindowServicesInitializationStageBase
    {
        protected override void Run( IUnityContainer container )
        {
            base.Run( container );

            // Resolves the singleton registered in MainWindowRegistrationStage, so that stage must
            // have run before this one.
            container.Resolve<MenuPanelViewsController>().RegisterDashboard( typeof(NorveVia.Kart.UI.MainWindow.MainMenu.DashboardItem) );

            container.RegisterType<PopupWindowPlacementService>( LifetimeType.ContainerControlled );
        }
    }
}
