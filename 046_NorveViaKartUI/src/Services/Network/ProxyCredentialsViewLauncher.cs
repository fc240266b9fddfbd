/*
 * Opens the proxy authorization window for a proxy credentials request. The view model factory
 * call is wrapped in a lambda that is handed to the window launcher, so the view model is created
 * from the request when the launcher calls it, not here. The window launcher itself is resolved on
 * the first dialog.
 */
using System;
using System.Windows;

using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Views.Proxy.View;
using NorveVia.UI.Platform.Views.Proxy.ViewModel;

namespace NorveVia.Kart.UI.Services.Network
{
    public sealed class ProxyCredentialsViewLauncher : IProxyCredentialsViewLauncher
    {
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Func<ProxyCredentialsRequest, ProxyAuthorizationViewModel> _proxyAuthVmFactory;

        public ProxyCredentialsViewLauncher(
            Lazy<WindowLauncher> windowLauncher,
            Func<ProxyCredentialsRequest, ProxyAuthorizationViewModel> proxyAuthVmFactory)
        {
            _windowLauncher = windowLauncher.EnsureArgumentIsNotNull(nameof(windowLauncher));
            _proxyAuthVmFactory = proxyAuthVmFactory.EnsureArgumentIsNotNull(nameof(proxyAuthVmFactory));
        }


        public void ShowCredentialsDialog(ProxyCredentialsRequest proxyCredentialsRequest)
        {
            // A null request is rejected before any window is launched.
            proxyCredentialsRequest.ArgumentIsNotNull(nameof(proxyCredentialsRequest));

            _windowLauncher.Value.ShowWindow<ProxyAuthorizationView, ProxyAuthorizationViewModel>(
                () => _proxyAuthVmFactory(proxyCredentialsRequest));
        }
    }
}
