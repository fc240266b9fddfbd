using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using Prism.Regions;
using Xunit;

namespace NorveVia.Tests.Stubs
{
    /// <summary>
    /// Region navigation as the parts use it: views are resolved by the URI's name, activated in a
    /// single-active region, told of the navigation, and each completed step is journaled.
    /// </summary>
    public class RegionNavigationTests
    {
        private readonly ViewFactory _views = new ViewFactory();
        private readonly RecordingJournal _journal = new RecordingJournal();
        private readonly SingleActiveRegion _region = new SingleActiveRegion { Name = "Main" };

        public RegionNavigationTests()
        {
            _region.NavigationService = new RegionNavigationService(new RegionNavigationContentLoader(_views), _journal);
        }

        private NavigationResult Navigate(string uri)
        {
            NavigationResult result = null;
            _region.RequestNavigate(new Uri(uri, UriKind.Relative), r => result = r);
            Assert.NotNull(result);
            return result;
        }

        [Fact]
        public void Navigation_creates_activates_journals_and_tells_the_view()
        {
            var result = Navigate("PageA?id=7&name=a%20b");

            Assert.True(result.Result);
            var view = Assert.IsType<PageA>(Assert.Single(_region.ActiveViews));
            Assert.Same(view, Assert.Single(_region.Views));
            Assert.Equal("7", view.NavigatedTo.Single().Parameters["id"]);
            Assert.Equal("a b", view.NavigatedTo.Single().Parameters["name"]);
            Assert.Equal("PageA?id=7&name=a%20b", _journal.Recorded.Single().Uri.OriginalString);
            Assert.Same(_region.NavigationService, _journal.NavigationTarget);
        }

        [Fact]
        public void Navigating_away_deactivates_and_tells_the_old_view_and_reuses_an_accepting_one()
        {
            Navigate("PageA");
            var first = (PageA)_region.ActiveViews.Single();
            Navigate("PageB");

            Assert.IsType<PageB>(_region.ActiveViews.Single());
            Assert.Single(first.NavigatedFrom);

            Navigate("PageA");
            Assert.Same(first, _region.ActiveViews.Single());
            Assert.Equal(2, _region.Views.Count());

            first.AcceptsNavigation = false;
            Navigate("PageB");
            Navigate("PageA");
            Assert.NotSame(first, _region.ActiveViews.Single());
            Assert.Equal(2, _region.Views.OfType<PageA>().Count());
        }

        [Fact]
        public void A_refusing_view_cancels_the_navigation_and_nothing_is_journaled()
        {
            Navigate("PageB");
            var guard = (PageB)_region.ActiveViews.Single();
            guard.Allow = false;

            var result = Navigate("PageA");

            Assert.False(result.Result);
            Assert.Null(result.Error);
            Assert.Same(guard, _region.ActiveViews.Single());
            Assert.Single(_journal.Recorded);
            Assert.Empty(guard.NavigatedFrom);
        }

        [Fact]
        public void A_view_that_cannot_be_created_fails_the_navigation_with_its_error()
        {
            var result = Navigate("Unknown");

            Assert.False(result.Result);
            Assert.IsType<ActivationException>(result.Error);
            Assert.Empty(_region.Views);
            Assert.Empty(_journal.Recorded);
        }

        [Fact]
        public void The_journal_navigates_back_through_the_service()
        {
            Navigate("PageA");
            Navigate("PageB");

            _journal.GoBack();

            Assert.IsType<PageA>(_region.ActiveViews.Single());
            Assert.Equal("PageA", _journal.CurrentEntry.Uri.OriginalString);
        }

        [Fact]
        public void The_region_manager_navigates_its_regions_by_name()
        {
            var regionManager = new RegionManager();
            regionManager.Regions.Add(_region);
            var results = new List<NavigationResult>();

            regionManager.RequestNavigate("Main", new Uri("PageA", UriKind.Relative), results.Add);
            regionManager.RequestNavigate("Other", new Uri("PageA", UriKind.Relative), results.Add);

            Assert.Same(regionManager, _region.RegionManager);
            Assert.IsType<PageA>(_region.ActiveViews.Single());
            Assert.True(results[0].Result);
            Assert.False(results[1].Result);
            Assert.IsType<InvalidOperationException>(results[1].Error);
            Assert.Throws<ArgumentException>(() => regionManager.Regions.Add(new SingleActiveRegion { Name = "Main" }));
        }

        [Fact]
        public void Parameters_written_as_a_query_read_back_the_same()
        {
            var parameters = new NavigationParameters();
            parameters.Add("path", "C:\\a b&c");
            parameters.Add("n", 5);

            var query = parameters.ToString();
            var read = new NavigationParameters(query);

            Assert.StartsWith("?", query);
            Assert.Equal("C:\\a b&c", read["path"]);
            Assert.Equal("5", read["n"]);
            Assert.Equal(string.Empty, new NavigationParameters().ToString());
        }

        private sealed class PageA : INavigationAware
        {
            public bool AcceptsNavigation { get; set; } = true;

            public List<NavigationContext> NavigatedTo { get; } = new List<NavigationContext>();

            public List<NavigationContext> NavigatedFrom { get; } = new List<NavigationContext>();

            public bool IsNavigationTarget(NavigationContext navigationContext) => AcceptsNavigation;

            public void OnNavigatedTo(NavigationContext navigationContext) => NavigatedTo.Add(navigationContext);

            public void OnNavigatedFrom(NavigationContext navigationContext) => NavigatedFrom.Add(navigationContext);
        }

        private sealed class PageB : IConfirmNavigationRequest
        {
            public bool Allow { get; set; } = true;

            public List<NavigationContext> NavigatedFrom { get; } = new List<NavigationContext>();

            public bool IsNavigationTarget(NavigationContext navigationContext) => true;

            public void OnNavigatedTo(NavigationContext navigationContext)
            {
            }

            public void OnNavigatedFrom(NavigationContext navigationContext) => NavigatedFrom.Add(navigationContext);

            public void ConfirmNavigationRequest(NavigationContext navigationContext, Action<bool> continuationCallback) => continuationCallback(Allow);
        }

        /// <summary>
        /// Builds views by the name the navigation asks for, as the application's container does.
        /// </summary>
        private sealed class ViewFactory : ServiceLocatorImplBase
        {
            protected override object DoGetInstance(Type serviceType, string key) => key switch
            {
                nameof(PageA) => new PageA(),
                nameof(PageB) => new PageB(),
                _ => throw new InvalidOperationException($"No view {key}")
            };

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => Array.Empty<object>();
        }

        /// <summary>
        /// The smallest journal: a back stack, with going back asked of the navigation target.
        /// </summary>
        private sealed class RecordingJournal : IRegionNavigationJournal
        {
            private readonly Stack<IRegionNavigationJournalEntry> _back = new Stack<IRegionNavigationJournalEntry>();

            public List<IRegionNavigationJournalEntry> Recorded { get; } = new List<IRegionNavigationJournalEntry>();

            public bool CanGoBack => _back.Count > 0;

            public bool CanGoForward => false;

            public IRegionNavigationJournalEntry CurrentEntry { get; private set; }

            public INavigateAsync NavigationTarget { get; set; }

            public void GoBack()
            {
                var target = _back.Pop();
                CurrentEntry = null;
                NavigationTarget.RequestNavigate(target.Uri, _ => { });
                _back.Clear();
            }

            public void GoForward() => throw new NotSupportedException();

            public void RecordNavigation(IRegionNavigationJournalEntry entry, bool persistInHistory)
            {
                Recorded.Add(entry);
                if (CurrentEntry != null)
                    _back.Push(CurrentEntry);
                CurrentEntry = entry;
            }

            public void Clear() => _back.Clear();
        }
    }
}
