// Stand-in for Prism's navigation journal contracts: written from this project's callers; the real library is not served here.
using System;

namespace Prism.Regions
{
    /// <summary>
    /// One visited page of a region: its URI and parameters.
    /// </summary>
    public interface IRegionNavigationJournalEntry
    {
        Uri Uri { get; set; }

        NavigationParameters Parameters { get; set; }
    }

    public class RegionNavigationJournalEntry : IRegionNavigationJournalEntry
    {
        public Uri Uri { get; set; }

        public NavigationParameters Parameters { get; set; }

        public override string ToString() => Uri?.ToString() ?? base.ToString();
    }

    /// <summary>
    /// Back history of one region. The navigation service records every completed navigation;
    /// going back asks <see cref="NavigationTarget"/> to navigate again.
    /// </summary>
    public interface IRegionNavigationJournal
    {
        bool CanGoBack { get; }

        IRegionNavigationJournalEntry CurrentEntry { get; }

        INavigateAsync NavigationTarget { get; set; }

        void GoBack();

        void RecordNavigation(IRegionNavigationJournalEntry entry, bool persistInHistory);
    }
}
