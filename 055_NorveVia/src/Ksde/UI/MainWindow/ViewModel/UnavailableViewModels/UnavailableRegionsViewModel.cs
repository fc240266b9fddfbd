/*
 * Page shown when regions are unavailable. While it is active, it listens for VPN provider mode
 * changes. On activation and on each mode change, it calls the inherited TryNavigateFrom, which
 * asks the view launcher to show the main window.
 */
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.UnavailableViewModels
{
    /// <summary>
    /// Модель отображения при недоступности регионов
    /// </summary>
    public sealed class UnavailableRegionsViewModel : UnavailableBaseViewModel
    {
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public UnavailableRegionsViewModel(
            ProductVersionProvider productVersionProvider,
            VpnProviderModeFacade vpnProviderModeFacade,
            ViewLauncher viewLauncher,
            ProductUrlProvider productUrlProvider)
            : base(productVersionProvider, productUrlProvider, viewLauncher)
        {
            _vpnProviderModeFacade = vpnProviderModeFacade.EnsureArgumentIsNotNull();
        }

        /// <inheritdoc />
        public override void Activate()
        {
            // The handler is subscribed before the immediate attempt, so a mode change that
            // arrives during activation is not missed.
            _vpnProviderModeFacade.VpnProviderModeChanged += OnVpnProviderModeChanged;
            TryNavigateFrom();
        }

        /// <inheritdoc />
        public override void Deactivate()
        {
            // This must match the subscription in Activate; without it the page would keep trying
            // to leave after it is deactivated.
            _vpnProviderModeFacade.VpnProviderModeChanged -= OnVpnProviderModeChanged;
        }

        private void OnVpnProviderModeChanged()
        {
            Tracer.TraceMethodCall();
            // Every mode change triggers another attempt, whatever the new mode is.
            TryNavigateFrom();
        }
    }
}
