/*
 * Answers whether a Prism navigation is going back, or going back or looping back, by reading the
 * IsGoingBack and IsGoingLoopBack flags on the region's journal when that journal is a
 * RegionNavigationJournal.
 */
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
    public static class NavigationContextExtentions
    {
        public static bool IsBackNavigation(this NavigationContext navigationContext)
        {
            Guard.ArgumentIsNotNull(navigationContext, null, nameof(navigationContext));
            // A journal of any other type makes the check return null, which is treated as not
            // going back.
            return IsBackNavigationCheck(navigationContext) ?? false;
        }

        public static bool IsBackOrLoopBackNavigation(this NavigationContext navigationContext)
        {
            Guard.ArgumentIsNotNull(navigationContext, null, nameof(navigationContext));
            // The loop-back check is private and reachable only through this method, which has
            // already guarded against null.
            return navigationContext.IsBackNavigation() || navigationContext.IsLoopBackNavigation();
        }

        private static bool IsLoopBackNavigation(this NavigationContext navigationContext)
        {
            return IsLoopBackNavigationCheck(navigationContext) ?? false;
        }

        private static bool? IsBackNavigationCheck(NavigationContext navigationContext)
        {
            return (navigationContext.NavigationService.Journal as RegionNavigationJournal)?.IsGoingBack;
        }

        private static bool? IsLoopBackNavigationCheck(NavigationContext navigationContext)
        {
            return (navigationContext.NavigationService.Journal as RegionNavigationJournal)?.IsGoingLoopBack;
        }
    }
}
