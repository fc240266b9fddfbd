/*
 * Supplies pane descriptions for the events view in three sets: one for notifications, one for
 * reports, and one unqualified set.
 */
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Reporting.ViewModel.NewReports
{
    public interface IEventsPaneDescriptionProvider
	{
        IEnumerable<PaneDescription> GetPaneDescriptionsForNotifications();
        IEnumerable<PaneDescription> GetPaneDescriptionsForReports();
        IEnumerable<PaneDescription> GetPaneDescriptions();
	}
}
