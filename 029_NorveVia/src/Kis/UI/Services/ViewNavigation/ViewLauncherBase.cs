using System;
using System.Threading.Tasks;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// Base of the feature view launchers: holds the window launcher and the main window navigation,
    /// both resolved on first use, and the container that the launchers resolve view models from.
    /// </summary>
    public abstract class ViewLauncherBase
    {
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        protected ViewLauncherBase(Lazy<WindowLauncher> windowLauncher, Lazy<NavigationInMainWindow> navigationInMainWindow, IUnityContainer container)
        {
            _windowLauncher = Guard.EnsureArgumentIsNotNull(windowLauncher);
            _navigationInMainWindow = Guard.EnsureArgumentIsNotNull(navigationInMainWindow);
            Container = Guard.EnsureArgumentIsNotNull(container);
        }

        protected IUnityContainer Container { get; }

        protected WindowLauncher WindowLauncher => _windowLauncher.Value;

        protected NavigationInMainWindow NavigationInMainWindow => _navigationInMainWindow.Value;

        /// <summary>
        /// Opens the page in the main window without parameters.
        /// </summary>
        protected Task ShowInMainWindow<TView>() where TView : FrameworkElement =>
            NavigationInMainWindow.ShowInMainWindow<TView>();
    }
}
