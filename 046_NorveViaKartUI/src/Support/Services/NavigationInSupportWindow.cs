/*
 * Supplies the support window to the shared support-window navigation base, resolving the window
 * through the container and reporting whether this call created it.
 */
using System;
using System.Windows;
using NorveVia.Kart.UI.Support.View;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kart.UI.Support.Services
{
    public sealed class NavigationInSupportWindow : NavigationInSupportWindowBase
    {
        private readonly IUnityContainer _container;
        private readonly Lazy<WindowLauncher> _windowLauncher;

        public NavigationInSupportWindow(IUnityContainer container) : base(container)
        {
            _container = container.EnsureArgumentIsNotNull(nameof(container));
            _windowLauncher = new Lazy<WindowLauncher>(() => _container.Resolve<WindowLauncher>());
        }

        protected override (Window, bool) GetOrCreateSupportWindow()
        {
            // isWindowCreated becomes true only if the launcher invokes the callback; tuple
            // elements are evaluated left to right, so the flag is read after
            // GetOrCreateVisibleWindow returns and reflects this call.
            var isWindowCreated = false;

            return (_windowLauncher.Value.GetOrCreateVisibleWindow<SupportWindow>(() =>
            {
                isWindowCreated = true;
                return _container.ResolveView<SupportWindow>();
            }), isWindowCreated);
        }
    }
}
