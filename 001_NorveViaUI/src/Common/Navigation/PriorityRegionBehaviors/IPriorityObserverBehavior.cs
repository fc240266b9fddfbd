/*
 * Gives region behaviors one handler for changes to a region's active views.
 */
using System.Collections.Specialized;

namespace NorveVia.UI.Common.Navigation.PriorityRegionBehaviors
{
    public interface IPriorityObserverBehavior
    {
         void OnRegionActiveViewsChanged(object sender, NotifyCollectionChangedEventArgs e);
    }
}
