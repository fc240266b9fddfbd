using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using Prism.Regions;
using Xunit;

namespace NorveVia.Tests.Common
{
    /// <summary>
    /// 001's journal: one back entry per page, back and forward through the target, a page already
    /// in the history is reached by going back to it, and a refused step leaves the history alone.
    /// </summary>
    public class RegionNavigationJournalTests
    {
        /// <summary>
        /// Navigates at once and records each navigation in the journal, as the region's
        /// navigation service does.
        /// </summary>
        private sealed class Target : IRegionNavigationService
        {
            public Target(RegionNavigationJournal journal)
            {
                Journal = journal;
                journal.NavigationTarget = this;
            }

            public IRegion Region { get; set; } = new Region();

            public IRegionNavigationJournal Journal { get; }

            public List<string> Requested { get; } = new List<string>();

            public bool? Result { get; set; } = true;

            public Exception Error { get; set; }

            public event EventHandler<RegionNavigationEventArgs> Navigating { add { } remove { } }

            public event EventHandler<RegionNavigationEventArgs> Navigated { add { } remove { } }

            public void RequestNavigate(Uri target, Action<NavigationResult> navigationCallback)
            {
                Requested.Add(target.OriginalString);
                var context = new NavigationContext(this, target);
                if (Error != null)
                {
                    navigationCallback(new NavigationResult(context, Error));
                    return;
                }

                if (Result == true)
                    Journal.RecordNavigation(Entry(target.OriginalString), true);
                navigationCallback(new NavigationResult(context, Result));
            }
        }

        private static RegionNavigationJournalEntry Entry(string uri) =>
            new RegionNavigationJournalEntry { Uri = new Uri(uri, UriKind.Relative) };

        private static string[] History(RegionNavigationJournal journal) =>
            journal.GetHistory().Select(e => e.Uri.OriginalString).ToArray();

        private static RegionNavigationJournal Record(params string[] uris)
        {
            var journal = new RegionNavigationJournal();
            foreach (var uri in uris)
                journal.RecordNavigation(Entry(uri), true);
            return journal;
        }

        [Fact]
        public void BackAndForwardMoveTheCurrentPageBetweenTheStacks()
        {
            var journal = Record("A", "B", "C", "C");
            var target = new Target(journal);
            Assert.Equal(new[] { "B", "A" }, History(journal));

            journal.GoBack();
            Assert.Equal(new[] { "B" }, target.Requested);
            Assert.Equal("B", journal.CurrentEntry.Uri.OriginalString);
            Assert.Equal(new[] { "A" }, History(journal));
            Assert.True(journal.CanGoForward);

            journal.GoForward();
            Assert.Equal("C", journal.CurrentEntry.Uri.OriginalString);
            Assert.Equal(new[] { "B", "A" }, History(journal));

            journal.GoBack();
            journal.RecordNavigation(Entry("D"), true);
            Assert.False(journal.CanGoForward);
            Assert.Equal(new[] { "B", "A" }, History(journal));
        }

        [Fact]
        public void SmartNavigateStaysGoesForwardToANewPageAndBackToAKnownOne()
        {
            var journal = Record("A", "B", "C");
            var target = new Target(journal);

            Assert.False(journal.SmartNavigate(new Uri("C", UriKind.Relative)).IsActivePageChanged);
            Assert.Empty(target.Requested);

            Assert.True(journal.SmartNavigate(new Uri("D", UriKind.Relative)).IsActivePageChanged);
            Assert.Equal(new[] { "C", "B", "A" }, History(journal));

            journal.SmartNavigate(new Uri("B", UriKind.Relative));
            Assert.Equal(new[] { "D", "B" }, target.Requested);
            Assert.Equal("B", journal.CurrentEntry.Uri.OriginalString);
            Assert.Equal(new[] { "A" }, History(journal));
            Assert.False(journal.IsGoingLoopBack);
        }

        [Fact]
        public void SmartNavigateWithItsOwnActionBackToAKnownPageTakesItOffTheHistory()
        {
            var journal = Record("A", "B", "C");
            var target = new Target(journal);
            var uri = new Uri("B", UriKind.Relative);

            journal.SmartNavigate(uri, () => target.RequestNavigate(uri, _ => { }));
            Assert.Equal("B", journal.CurrentEntry.Uri.OriginalString);
            Assert.Equal(new[] { "A" }, History(journal));
        }

        [Fact]
        public void ARefusedStepKeepsTheHistoryAndAFailedOneThrows()
        {
            var journal = Record("A", "B");
            var target = new Target(journal) { Result = false };

            journal.GoBack();
            Assert.Equal("B", journal.CurrentEntry.Uri.OriginalString);
            Assert.Equal(new[] { "A" }, History(journal));

            target.Error = new InvalidOperationException("view failed");
            Assert.Same(target.Error, Assert.Throws<InvalidOperationException>(() => journal.GoBack()));
            Assert.Equal(new[] { "A" }, History(journal));
        }

        [Fact]
        public void RemovingAPageMatchesTheViewNameWithoutItsQuery()
        {
            var journal = Record("Main", "Scan?mode=full", "ScanReport", "Scan", "Settings");

            journal.RemovePage("Scan");
            Assert.Equal(new[] { "ScanReport", "Main" }, History(journal));
            Assert.Equal("Settings", journal.CurrentEntry.Uri.OriginalString);

            journal.RemovePage("settings");
            Assert.Null(journal.CurrentEntry);
            Assert.True(journal.HasInHistory(new Uri("Main", UriKind.Relative)));
        }

        public sealed class CountView
        {
            public CountView(int? count)
            {
                Count = count;
            }

            public int? Count { get; }
        }

        [Fact]
        public void TheContentLoaderFillsANullableParameterAndPassesANullOneOn()
        {
            var container = new UnityContainer();
            container.RegisterType<object, CountView>(typeof(CountView).FullName, LifetimeType.Transient);
            var context = new NavigationContext(null, new Uri(typeof(CountView).FullName + "?count=5", UriKind.Relative));
            context.Parameters.Add("note", null);

            var view = new NorveVia.UI.Common.Navigation.RegionNavigationContentLoader(container).LoadContent(new Region(), context);
            Assert.Equal(5, Assert.IsType<CountView>(view).Count);
        }

        [Fact]
        public void RemovingAPageWithAQueryMatchesTheViewNameInAnyCase()
        {
            var journal = Record("Main", "Scan?mode=full", "Settings");

            journal.RemovePage("scan");
            Assert.Equal(new[] { "Main" }, History(journal));
        }
    }
}
