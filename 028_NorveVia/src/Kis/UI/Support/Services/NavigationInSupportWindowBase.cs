/*
 * Shows views inside the named Prism region of a support window that a subclass finds or creates,
 * and navigates back within that region. ShowInSupportWindow and GoBack queue their work on the UI
 * thread through Executers.InUiAsync and return before navigation runs. For a newly created
 * window, activation is reported first, then the main view is navigated, then the requested view.
 * The view navigation events and back navigation services are resolved from the container only on
 * first use.
 */
namespace NorveVia.Kis.UI.Support.Services
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using NorveVia.UI.Common.Navigation;
    using NorveVia.UI.Common.Services;
    using NorveVia.UI.Core.Autotests;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Platform.Services.ViewNavigation.Autotests;
    using NorveVia.UI.Framework.Threading.Executing;

    public abstract class NavigationInSupportWindowBase
    {
        private readonly IUnityContainer _container;
        private readonly Lazy<PrismViewNavigationEvents> _viewNavigationEvents;
        private readonly Lazy<BackNavigationService> _backNavigationService;
        /// <summary>
        /// Every navigation and back step looks this region up by name on the support window's
        /// region manager.
        /// </summary>
        private readonly string _supportWindowRegion = "SupportWindowRegion";

        public NavigationInSupportWindowBase(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container, nameof(container));
            // Lazy, so these services are resolved on first use rather than in the constructor.
            _viewNavigationEvents = new Lazy<PrismViewNavigationEvents>(() => _container.Resolve<PrismViewNavigationEvents>());
            _backNavigationService = new Lazy<BackNavigationService>(() => _container.Resolve<BackNavigationService>());
        }

        public void ShowInSupportWindow<TView, TMainView>(Dictionary<string, object> contextParameters = null)
            where TView : FrameworkElement
            where TMainView : FrameworkElement
        {
            Executers.InUiAsync(() =>
            {
                var (supportWindow, isNewSupportWindow) = GetOrCreateSupportWindow();
                if (isNewSupportWindow)
                {
                    _viewNavigationEvents.Value.NotifyNavigatedToView(supportWindow, ElementNavigationType.Activate);
                    // If the requested view is the main view itself, it is navigated only once.
                    if (typeof(TView) != typeof(TMainView))
                    {
                        // The same context parameters are applied to both the main view and the
                        // requested view.
                        NavigateOn<TMainView>(supportWindow, contextParameters);
                    }
                }

                NavigateOn<TView>(supportWindow, contextParameters);
                supportWindow.ShowInFront();
            });
        }

        /// <summary>
        /// Unlike the other public members, this is not queued on the UI thread. It calls the
        /// abstract method directly, which may create a window.
        /// </summary>
        public Window GetSupportWindow() => GetOrCreateSupportWindow().Item1;

        public void GoBack()
        {
            Executers.InUiAsync(() =>
            {
                var supportWindow = GetSupportWindow();
                var regionManager = Prism.Regions.RegionManager.GetRegionManager(supportWindow);
                _backNavigationService.Value.GoBack(regionManager.Regions[_supportWindowRegion].NavigationService);
                NavigationTrace.Tracer.TraceInformation("Internal back in support window region is applied");
            });
        }

        /// <summary>
        /// Implementations return the window and whether this call created it. A true flag makes
        /// ShowInSupportWindow report activation and navigate the main view first.
        /// </summary>
        protected abstract (Window SupportWindow, bool IsWindowCreated) GetOrCreateSupportWindow();

        private void NavigateOn<TView>(Window supportWindow, Dictionary<string, object> contextParameters = null)
            where TView : FrameworkElement
        {
            var regionManager = Prism.Regions.RegionManager.GetRegionManager(supportWindow);
            // With a null dictionary, the region keeps whatever Context an earlier call set.
            if (contextParameters != null)
            {
                regionManager.Regions[_supportWindowRegion].Context = contextParameters;
            }

            regionManager.Regions[_supportWindowRegion].SmartNavigate<TView>();
            _viewNavigationEvents.Value.NotifyNavigatedToView<TView>(regionManager, _supportWindowRegion);
        }
    }
}
