/*
 * Supplies the support window to the navigation logic in NavigationInSupportWindowBase and reports
 * whether the window had to be created for this call.
 */
namespace NorveVia.Kis.UI.Support.Services
{
    using NorveVia.Kis.UI.Support.View;
    using NorveVia.UI.Common.IoC;
    using NorveVia.UI.Common.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Platform.Services.ViewNavigation;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;

    /// <summary>
    /// Represents the class used for navigation in support window
    /// </summary>
    public class NavigationInSupportWindow : NavigationInSupportWindowBase
    {
        /// <summary>
        /// <see cref="NavigationInSupportWindow"/>'s constructor
        /// </summary>
        /// <param name="container">A unity container that is used to resolve objects and handle dependencies</param>
        public NavigationInSupportWindow(IUnityContainer container)
            : base(container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));

            _container      = container;
            // The lambda delays resolving WindowLauncher until GetOrCreateSupportWindow is first
            // called.
            _windowLauncher = new(() => _container.Resolve<WindowLauncher>());
        }

        [SuppressMessage("ReSharper", "OutValueBoxedIntoObject")]
        protected override (Window SupportWindow, bool IsWindowCreated) GetOrCreateSupportWindow()
        {
            // This is set to true only inside the factory lambda, so it stays false when the
            // launcher returns a window without calling the factory.
            var isWindowCreated = false;
            // Tuple elements are evaluated left to right, so isWindowCreated is read after
            // GetOrCreateVisibleWindow returns and shows whether the factory ran during that call.
            return (_windowLauncher.Value.GetOrCreateVisibleWindow<SupportWindow>(() =>
                                                                                  {
                                                                                      isWindowCreated = true;
                                                                                      // A new support window is resolved from the
                                                                                      // container as a view.
                                                                                      return _container.ResolveView<SupportWindow>();
                                                                                  }), isWindowCreated);
        }

        private readonly IUnityContainer      _container;
        private readonly Lazy<WindowLauncher> _windowLauncher;
    }
}
