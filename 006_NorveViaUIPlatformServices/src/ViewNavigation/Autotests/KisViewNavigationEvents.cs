/*
 * Raises autotest navigation events for a view found among a Prism region's active views. The
 * generic overload builds the view's full name from TView and passes it, with the default
 * navigation type, to the string overload. That overload looks the view up by region name and type
 * name. When the view is found, the base class raises the event with the given navigation type.
 * Otherwise only a warning is logged and a page navigation statistic is sent under the type name.
 */
using System.Windows;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

namespace NorveVia.UI.Platform.Services.ViewNavigation.Autotests
{
    public sealed class KisViewNavigationEvents : ViewNavigationEvents
    {
        public KisViewNavigationEvents(IUiEventController uiEventController) : base(uiEventController)
        {
        }

        public void NotifyNavigatedToView<TView>(IRegionManager regionManager, string regionName)
            where TView : FrameworkElement
        {
            Guard.ArgumentIsNotNull(regionManager);
            Guard.ArgumentIsNotNullOrEmpty(regionName, $"{nameof(regionName)} must not be null or empty");

            // The generic path always uses ElementNavigationType.Default, because the optional
            // argument is not passed.
            NotifyNavigatedToView(regionManager, regionName, RegionExtensions.GetWrappedViewFullName<TView>(false));
        }

        public void NotifyNavigatedToView(IRegionManager regionManager, string regionName, string viewTypeFullName,
            ElementNavigationType navigationType = ElementNavigationType.Default)
        {
            Guard.ArgumentIsNotNull(regionManager);
            Guard.ArgumentIsNotNullOrEmpty(regionName, $"{nameof(regionName)} must not be null or empty");
            Guard.ArgumentIsNotNullOrEmpty(viewTypeFullName, $"{nameof(viewTypeFullName)} must not be null or empty");

            // A null result means no active view in the region matched the type name.
            var view = regionManager.FindActiveViewInRegion(regionName, viewTypeFullName, true);
            if (view != null)
            {
                base.NotifyNavigatedToView(view, navigationType);
            }
            else
            {
                NavigationTrace.Tracer.TraceWarning($"View '{viewTypeFullName}' not found in region '{regionName}', skipping raise event");
                // A missing view still records a page navigation statistic under the requested
                // type name, but no navigation event is raised.
                _uiEventController.SendPageNavigationStatistic(viewTypeFullName);
            }
        }
    }
}
