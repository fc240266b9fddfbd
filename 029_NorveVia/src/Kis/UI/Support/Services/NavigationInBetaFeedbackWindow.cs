/*
 * Navigates the content region of the beta feedback window to a requested view and supports going
 * back within it. ShowInFeedbackWindow and GoBack both get the window through WindowLauncher
 * first, passing the injected factory for when a window must be built. They then work on the Prism
 * region named by _feedbackWindowRegion in that window's region manager. Collaborators are held as
 * Lazy values, so they are fetched only when a navigation first needs them.
 */
namespace NorveVia.Kis.UI.Support.Services
{
    using NorveVia.Kis.UI.Support.View;
    using NorveVia.UI.Common.Navigation;
    using NorveVia.UI.Common.Services;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services.ViewNavigation;
    using NorveVia.UI.Platform.Services.ViewNavigation.Autotests;
    using Prism.Regions;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    public sealed class NavigationInBetaFeedbackWindow
    {
        public NavigationInBetaFeedbackWindow(Func<FeedbackWindow> feedbackWindowFactory,
                                          Lazy<WindowLauncher> windowLauncher,
                                          Lazy<PrismViewNavigationEvents> viewNavigationEvents,
                                          Lazy<BackNavigationService> backNavigationService)
        {
            _feedbackWindowFactory = feedbackWindowFactory.EnsureArgumentIsNotNull(nameof(feedbackWindowFactory));
            _windowLauncher = windowLauncher.EnsureArgumentIsNotNull(nameof(windowLauncher));
            _viewNavigationEvents = viewNavigationEvents.EnsureArgumentIsNotNull(nameof(viewNavigationEvents));
            _backNavigationService = backNavigationService.EnsureArgumentIsNotNull(nameof(backNavigationService));
        }

        public void ShowInFeedbackWindow<TView>(Dictionary<string, object> contextParameters = null) where TView : FrameworkElement
        {
            // All window and region work runs inside the delegate given to Executers.InUiAsync,
            // because WPF windows and Prism regions belong to the UI thread.
            Executers.InUiAsync(() =>
            {
                var feedbackWindow                = GetBetaFeedBackWindow();
                var feedbackWindowRegionManager = RegionManager.GetRegionManager(feedbackWindow);

                // Context is assigned only when parameters are supplied; a null argument leaves
                // the region's previous context in place.
                if (contextParameters != null)
                {
                    feedbackWindowRegionManager.Regions[_feedbackWindowRegion].Context = contextParameters;
                }

                // The order matters: the context is set before navigating so it is already in
                // place, the window is brought to the front afterwards, and listeners are notified
                // last, once the view is in the region.
                feedbackWindowRegionManager.Regions[_feedbackWindowRegion].SmartNavigate<TView>();
                feedbackWindow.ShowInFront();

                _viewNavigationEvents.Value.NotifyNavigatedToView<TView>(feedbackWindowRegionManager, _feedbackWindowRegion);
            });
        }

        public void GoBack()
        {
            Executers.InUiAsync(() =>
            {
                var feedbackWindow                = GetBetaFeedBackWindow();
                var feedbackWindowRegionManager = RegionManager.GetRegionManager(feedbackWindow);

                // The back step goes through this region's own navigation service, so it moves
                // back only within the feedback window.
                _backNavigationService.Value.GoBack(feedbackWindowRegionManager.Regions[_feedbackWindowRegion].NavigationService);

                NavigationTrace.Tracer.TraceInformation("Internal back in feedback window region is applied");
            });
        }

        private Window GetBetaFeedBackWindow()
        {
            // Asks the launcher for a visible FeedbackWindow and supplies the injected factory in
            // case one has to be built.
            return _windowLauncher.Value.GetOrCreateVisibleWindow<FeedbackWindow>(_feedbackWindowFactory);
        }

        private readonly Func<FeedbackWindow> _feedbackWindowFactory;
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly string _feedbackWindowRegion = "FeedbackWindowRegion";
        private readonly Lazy<PrismViewNavigationEvents> _viewNavigationEvents;
        private readonly Lazy<BackNavigationService> _backNavigationService;
    }
}
