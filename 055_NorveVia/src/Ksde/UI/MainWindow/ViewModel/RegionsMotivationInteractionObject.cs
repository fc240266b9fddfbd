/*
 * Derives from NavigationBlockingInteractionObject and adds one flag for the view: gaming
 * locations count as available only while the provider mode facade's GuiMode equals one particular
 * GuiVpnProviderMode value. The flag is read live on each access and raises no change notification
 * of its own.
 */
using NorveVia.Ksde.UI.Interactivity;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    /// <summary>
    /// Модель представления для предложения выбрать регион
    /// </summary>
    public sealed class RegionsMotivationInteractionObject
        : NavigationBlockingInteractionObject
    {
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;
        public RegionsMotivationInteractionObject(VpnProviderModeFacade vpnProviderModeFacade, NavigationControllers navigationControllers)
            : base(navigationControllers)
        {
            // A null facade is rejected here rather than on the first read of the flag.
            _vpnProviderModeFacade = vpnProviderModeFacade.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// Доступны ли игровые локации
        /// </summary>
        public bool IsGamingLocationsAvailable => _vpnProviderModeFacade.GuiMode == GuiVpnProviderMode.Pango;
    }
}
