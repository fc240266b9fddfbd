/*
 * Opens the pause protection window on request. The window launcher is taken from the container
 * only when the window is first shown, so building this class resolves nothing.
 */
using System;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Protection.View;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    public class PauseProtectionViewLauncher : IPauseProtectionViewLauncher
    {
        private readonly Lazy<WindowLauncher> _windowLauncher;

        public PauseProtectionViewLauncher(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));

            // Resolve runs only on the first access to Value in ShowPauseProtection, and that
            // result is reused on later calls.
            _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
        }

        public void ShowPauseProtection()
        {
            _windowLauncher.Value.ShowWindow<PauseProtectionWindow>();
        }
    }
}
