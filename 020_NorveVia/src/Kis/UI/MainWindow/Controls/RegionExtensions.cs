using System;
using System.Linq;
using NorveVia.Kis.UI.MainWindow.Controls.Navigation;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using Prism.Regions;
namespace NorveVia.Kis.UI.MainWindow.Controls
{
    // extension methods for regions
    public static class RegionExtensions
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Regions");

        /// <summary>
        /// Rewind back to last region entry in region navigation journal (if present),
        /// then call <paramref name="navigationAction"/> to navigate
        /// </summary>
        public static void RewindRegionBackAndNavigate(this IRegion region, Action navigationAction)
        {
            Guard.ArgumentIsNotNull(region, null, nameof(region));
            Guard.ArgumentIsNotNull(navigationAction, null, nameof(navigationAction));
            // The cast throws InvalidCastException unless the region's journal implements
            // IRegionNavigationExtendedJournal.
            IRegionNavigationExtendedJournal journal = (IRegionNavigationExtendedJournal)region.NavigationService.Journal;
            // The newest history entry is the target; an empty history or an entry without a Uri
            // leaves previous null.
            Uri previous = journal.GetHistory().LastOrDefault()?.Uri;
            // With no entry to step back to, the navigation runs directly.
            if (previous != default(Uri))
            {
                // if we navigate to the same URI, we will get new region view with already visited URI - exactly what we want, so let's just allow it
                journal.SmartNavigate(previous, navigationAction);
            }
            else
            {
                // no anything to navigate back to
                navigationAction();
            }
        }
    }
}
