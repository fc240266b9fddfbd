/*
 * Keeps the main window in line with the beta end-of-license status. On creation, it subscribes to
 * LicenseChanged. If the beta ticket has already expired, it registers the beta end-of-license
 * page as a navigation-blocking view without showing it. On each later change to that status, it
 * registers the blocking view and shows the page. When the status leaves that value after having
 * been set, it unregisters the view and shows the main window. _isBetaExpired records whether the
 * page is currently registered, so unrelated license changes cause no navigation.
 */
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.UI.Licensing.View;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public sealed class LicenseStateMonitor
    {
        public LicenseStateMonitor(
            ViewNavigator viewNavigator,
            EkaActiveLicenseStateProvider licenseStateProvider,
            MainWindowNavigationBlockingView mainWindowNavigationBlockingView)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider));
            Guard.ArgumentIsNotNull(mainWindowNavigationBlockingView, nameof(mainWindowNavigationBlockingView));

            _viewNavigator = viewNavigator;
            _licenseStateProvider = licenseStateProvider;
            _mainWindowNavigationBlockingView = mainWindowNavigationBlockingView;

            // The handler is attached before the initial status is checked.
            SubscribeOnDetailedLicenseStateChanged();
            RegisterNavigationBlockingViews();
        }

        private void RegisterNavigationBlockingViews()
        {
            if (_licenseStateProvider.Status == DetailedLicenseStatus.LicenseIsInvalidBecauseBetaEndOfLicenseTicketHasExpired)
            {
                _isBetaExpired = true;
                Tracer.TraceInformation("Register beta eol page as blocking view on monitor creation");
                // ShowBetaEolPage is passed as the callback for the blocking view. At construction
                // the page is only registered, not shown.
                _mainWindowNavigationBlockingView.RegisterNavigationBlockingView<BetaEolView>(_viewNavigator.ShowBetaEolPage);
            }
        }

        private void SubscribeOnDetailedLicenseStateChanged()
        {
            _licenseStateProvider.LicenseChanged += OnLicenseStateChanged;
        }

        private void OnLicenseStateChanged()
        {
            if (_licenseStateProvider.Status == DetailedLicenseStatus.LicenseIsInvalidBecauseBetaEndOfLicenseTicketHasExpired)
            {
                Tracer.TraceInformation("Show beta eol page in license state change");
                _isBetaExpired = true;
                _mainWindowNavigationBlockingView.RegisterNavigationBlockingView<BetaEolView>(_viewNavigator.ShowBetaEolPage);
                // The page is shown right away because the status changed while the app was
                // already running.
                _viewNavigator.ShowBetaEolPage();
            }
            else if (_isBetaExpired)
            {
                Tracer.TraceInformation("Beta end of license state removed - hide beta eul page");
                _isBetaExpired = false;
                _mainWindowNavigationBlockingView.UnregisterNavigationBlockingView<BetaEolView>();
                _viewNavigator.ShowMainWindow();
            }
        }

        /// <summary>
        /// This is true while the beta end-of-license page is registered as blocking; it is set by
        /// both the startup check and the change handler.
        /// </summary>
        private bool _isBetaExpired;

        private readonly ViewNavigator _viewNavigator;
        private readonly EkaActiveLicenseStateProvider _licenseStateProvider;
        private readonly MainWindowNavigationBlockingView _mainWindowNavigationBlockingView;

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Licensing");
    }
}
