/*
 * Extends ViewNavigationEvents with overloads that find a view inside a Prism region by region
 * name and view type name. The found active view is then handed to the inherited notification. The
 * generic overload builds the type name from TView through RegionExtensions and forwards it with
 * navigation type Unknown. When no active view matches, a warning is traced and only a page
 * navigation statistic is sent through the inherited _uiEventController, so no navigated-to-view
 * event is raised for that call.
 */
namespace NorveVia.UI.Platform.Services.ViewNavigation.Autotests
{
    using Prism.Regions;
    using NorveVia.UI.Common.Navigation;
    using NorveVia.UI.Core.Autotests;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Core.Services.Statistics;
    using NorveVia.UI.Framework.Guards;
    using System.Windows;

    public sealed class PrismViewNavigationEvents : ViewNavigationEvents
    {
        public PrismViewNavigationEvents(IUiEventController uiEventController)
            : base(uiEventController)
        {
        }

        /// <summary>
        /// Uses Unknown as the navigation type instead of the Default that the string overload
        /// takes when the argument is omitted.
        /// </summary>
        public void NotifyNavigatedToView<TView>(IRegionManager regionManager, string regionName)
            where TView : FrameworkElement
        {
            Guard.ArgumentIsNotNull(regionManager);
            Guard.ArgumentIsNotNullOrEmpty(regionName, instanceNameMessage: "regionName must not be null or empty");

            NotifyNavigatedToView(
                regionManager,
                regionName,
                viewTypeFullName: RegionExtensions.GetWrappedViewFullName<TView>(),
                ElementNavigationType.Unknown);
        }

        public void NotifyNavigatedToView(
            IRegionManager regionManager,
            string regionName,
            string viewTypeFullName,
            ElementNavigationType navigationType = ElementNavigationType.Default)
        {
            Guard.ArgumentIsNotNull(regionManager);
            Guard.ArgumentIsNotNullOrEmpty(regionName, instanceNameMessage: "regionName must not be null or empty");
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse -- Guard.ArgumentIsNotNullOrEmpty doesn't have a [NotNull] attribute applied yet
            Guard.ArgumentIsNotNullOrEmpty(viewTypeFullName, instanceNameMessage: "viewTypeFullName must not be null or empty");

            // The lookup needs both the region name and the view's full type name; a region
            // without a matching active view yields null.
            var activeView = regionManager.FindActiveViewInRegion(regionName, viewTypeFullName, true);
            if (activeView == null)
            {
                NavigationTrace.Tracer.TraceWarning($"View '{viewTypeFullName}' not found in region '{regionName}', skipping raise event");
                // The statistic is still sent for a view that was not found, so the navigation is
                // counted even though no event follows.
                _uiEventController.SendPageNavigationStatistic(viewTypeFullName);
                return;
            }

            NotifyNavigatedToView(activeView, navigationType);
        }
    }
}
