/*
 * Turns navigation notifications into NavigatedToView events and sends page statistics on the way.
 * The page notification methods first replace an IViewReplacer with its current view and pass
 * FrameworkElement views to the statistics callback. They then hold the event until the element is
 * loaded and read its DataContext as the view model only at that point. Failed feature check
 * navigations are traced and raised as a separate event.
 */
using System;
using System.Windows;
using System.Threading;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Wpf.ViewReplacement;

namespace NorveVia.UI.Core.Autotests
{
    /// <summary>
    /// События связанные с навигацией
    /// </summary>
    public class ViewNavigationEvents
    {
        protected readonly IUiEventController _uiEventController;

        /// <summary>
        /// Starts as an empty delegate, so it can be raised without a null check.
        /// </summary>
        public event EventHandler<ViewNavigationEventArgs> NavigatedToView = delegate {};

        public event EventHandler<FeatureCheckNavigationFailEventArgs> FeatureCheckNavigationFail = delegate {};

        public ViewNavigationEvents(IUiEventController uiEventController)
        {
            _uiEventController = uiEventController.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// Works like NotifyNavigatedToView, but sends back-navigation statistics and always uses
        /// the page navigation type.
        /// </summary>
        public void NotifyNavigatedBackToView(object view)
        {
            InternalNotifyNavigatedToView(view, true, _uiEventController.SendPageBackNavigationStatistic, ElementNavigationType.Page);
        }

        public void NotifyNavigatedToView(object view, ElementNavigationType navigationType = ElementNavigationType.Page)
        {
            InternalNotifyNavigatedToView(view, true, _uiEventController.SendPageNavigationStatistic, navigationType);
        }

        public void NotifyNavigatedToViewWithViewModel(object view, object viewModel)
        {
            NotifyNavigatedToViewWithViewModel(view, () => viewModel, ElementNavigationType.Page);
        }

        public void NotifyFeatureCheckNavigationFailed(bool navigationExpected)
        {
            NavigationTrace.Tracer.TraceInformation($"Feature check navigation failed with navigation expected: {navigationExpected}");

            FeatureCheckNavigationFail(this, new FeatureCheckNavigationFailEventArgs(navigationExpected));
        }

        protected void NotifyNavigatedToViewWithViewModel(object view, Func<object> viewModelFactory, ElementNavigationType navigationType)
        {
            Guard.ArgumentIsNotNull(view);
            Guard.ArgumentIsNotNull(viewModelFactory);

            // The factory runs here for the trace and again when the event is raised, so a
            // DataContext read can yield different values at those two times.
            NavigationTrace.Tracer.TraceInformation($"NotifyNavigatedToView is called for ({view}, {viewModelFactory() ?? "null"})");

            // A view that is not a FrameworkElement has no Loaded event, so the event is raised at
            // once.
            if (view is FrameworkElement element)
            {
                NavigationTrace.Tracer.TraceInformation("Wait when view is loaded and send event");
                ExecuteWhenLoaded(element, () => NotifyNavigatedToViewImpl(view, viewModelFactory(), navigationType));
            }
            else
            {
                NotifyNavigatedToViewImpl(view, viewModelFactory(), navigationType);
            }
        }

        private void InternalNotifyNavigatedToView(object view, bool notifyNavigatedToView, Action<FrameworkElement> sendStatisticAction, ElementNavigationType navigationType)
        {
            var unwrappedView = UnwrapCurrentViewIfNecessary(view);
            if (unwrappedView != null)
            {
                if (unwrappedView is FrameworkElement element)
                    sendStatisticAction?.Invoke(element);

                if (notifyNavigatedToView)
                    NotifyNavigatedToViewWithViewModel(unwrappedView, () => (unwrappedView as FrameworkElement)?.DataContext, navigationType);
            }
            else
            {
                NavigationTrace.Tracer.TraceWarning($"Cannot unwrap View '{view.GetType()}', skipping raise event");
            }
        }

        /// <summary>
        /// Runs the handler exactly once: immediately if the element is already loaded, otherwise
        /// on its next Loaded event.
        /// </summary>
        private static void ExecuteWhenLoaded(FrameworkElement element, Action handler)
        {
            var isExecuted = 0;
            RoutedEventHandler loadedHandler = null;
            loadedHandler = (s, e) =>
            {
                element.Loaded -= loadedHandler;
                // The Interlocked flag lets only one of this callback and the immediate path run
                // the handler, even if Loaded fires between subscribing and the IsLoaded check.
                if (Interlocked.Exchange(ref isExecuted, 1) == 0)
                    handler();
            };

            // Subscribing before the IsLoaded check leaves no gap in which the element could load
            // unnoticed.
            element.Loaded += loadedHandler;

            if (element.IsLoaded && Interlocked.Exchange(ref isExecuted, 1) == 0)
            {
                element.Loaded -= loadedHandler;
                handler();
            }
        }

        private static object UnwrapCurrentViewIfNecessary(object wrappedView)
        {
            // A replacer stands in for the displayed view, so events and statistics target its
            // current view instead.
            return wrappedView is IViewReplacer viewReplacer ? viewReplacer.GetCurrentView() : wrappedView;
        }

        protected void NotifyNavigatedToViewImpl(object view, object viewModel, ElementNavigationType navigationType)
        {
            NavigationTrace.Tracer.TraceInformation(
                $"Raise event NavigatedToView({view}(hash:{view?.GetHashCode()}), {viewModel ?? "null"}(hash:{viewModel?.GetHashCode()}))");

            NavigatedToView(this, new ViewNavigationEventArgs(view, viewModel, navigationType));
        }
    }
}
