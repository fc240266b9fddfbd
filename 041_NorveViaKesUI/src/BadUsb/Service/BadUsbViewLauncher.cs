/*
 * Opens Bad USB UI. It either navigates the main window to the settings page or opens a keyboard
 * authorization window, whose view model is resolved from the container with the request injected.
 * The window launcher and the navigation service are lazy, so neither is created until a method
 * first reads its Value.
 */
using JetBrains.Annotations;
using NorveVia.Kes.UI.BadUsb.View;
using NorveVia.Kes.UI.BadUsb.ViewModel;
using NorveVia.Kes.UI.Settings.View.Protection.BadUsb;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.ViewNavigation;
using System;

namespace NorveVia.Kes.UI.BadUsb.Service
{
    public sealed class BadUsbViewLauncher
    {
        public BadUsbViewLauncher(
            [NotNull] IUnityContainer container,
            [NotNull] Lazy<WindowLauncher> windowLauncher,
            [NotNull] Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            Guard.ArgumentIsNotNull(container);
            Guard.ArgumentIsNotNull(windowLauncher);
            Guard.ArgumentIsNotNull(navigationInMainWindow);

            _container = container;
            _windowLauncher = windowLauncher;
            _navigationInMainWindow = navigationInMainWindow;
        }

        public void ShowBadUsbSettings()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<BadUsbSettingsPage>();
        }

        public void ShowKeyboardAuthorizationRequest(KeyboardAuthorizationRequest request)
        {
            // The request is checked up front because its AuthorizationId is read below and it is
            // injected into the view model.
            Guard.ArgumentIsNotNull(request);

            // Resolution happens inside a factory passed to the launcher, not here. The
            // authorization id, as text, keys the window, so requests with different ids map to
            // different windows.
            _windowLauncher.Value
                .ShowWindow<KeyboardAuthorizationRequestView, KeyboardAuthorizationRequestViewModel>(
                    () => _container.Resolve<KeyboardAuthorizationRequestViewModel>(
                        new DependencyOverride<KeyboardAuthorizationRequest>(request)),
                    uniqueWindowInfo: request.AuthorizationId.ToString());
        }

        private readonly IUnityContainer _container;
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    }
}
