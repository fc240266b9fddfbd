using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Reports.Model.Common;
using Xunit;

namespace NorveVia.Tests.Reports
{
    /// <summary>
    /// The localized report lists: a count localizes, filters and sorts the newest 10000 source
    /// events into a cache that serves the pages until the search is cancelled or new parameters
    /// come, and the cache is dropped once no holder is alive.
    /// </summary>
    public class LocalizedReportEventProviderTests
    {
        private sealed class ProductNames : IProductNameProvider
        {
            public event EventHandler ProductNameChanged { add { } remove { } }

            public string GetProductName() => "Product";

            public string GetProductName(ProductNameSettings settings) => "Product";
        }

        public sealed class Source : IBaseEvent
        {
            public long TimeStamp { get; set; }

            public NotificationSeverity Severity { get; set; }

            public int EventId { get; set; }
        }

        public sealed class Localized : LocalizedEvent<Source>
        {
        }

        private sealed class Events : IItemsProvider<Source>, IItemsCollection<Source>
        {
            private readonly Source[] _events;

            public Events(params Source[] events) => _events = events;

            public int Reads { get; private set; }

            public QueryParameters Parameters { get; private set; }

            public IItemsCollection<Source> GetCollection()
            {
                Reads++;
                return this;
            }

            public IQueryable<Source> FetchAll() => _events.AsQueryable();

            public void SetQueryParameters(QueryParameters parameters) => Parameters = parameters;

            public int FetchCount() => _events.Length;

            public IList<Source> FetchRange(int startIndex, int count) => _events.Skip(startIndex).Take(count).ToList();

            public void CancelSearch()
            {
            }

            public void Dispose()
            {
            }
        }

        static LocalizedReportEventProviderTests()
        {
            // The localized events take the product name provider from the application's container.
            var container = new UnityContainer();
            container.RegisterInstance<IProductNameProvider>(new ProductNames());
            ServiceLocator.SetContainer(container);
        }

        private static QueryParameters Parameters(SeverityFlags severity, SortDirection direction) => new()
        {
            PropertyName = nameof(IBaseEvent.TimeStamp),
            Direction = direction,
            From = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc),
            To = new DateTime(2100, 1, 1, 0, 0, 0, DateTimeKind.Utc),
            SeverityFlags = severity,
        };

        private static Source Event(long time, NotificationSeverity severity = NotificationSeverity.Critical) => new() { TimeStamp = time, Severity = severity };

        private static long[] Cached(LocalizedReportEventProvider<Source, Localized> provider, out int total) =>
            provider.FetchRangeFromCache(0, 5, out total).Select(e => e.TimeStamp).ToArray();

        [Fact]
        public void ACountFiltersAndSortsIntoTheCacheWhichServesUntilTheSearchIsCancelled()
        {
            var source = new Events(Event(1), Event(3, NotificationSeverity.Info), Event(2, NotificationSeverity.Error));
            var provider = new LocalizedReportEventProvider<Source, Localized>(source);
            provider.SetQueryParameters(Parameters(SeverityFlags.Critical | SeverityFlags.Warning, SortDirection.Descending));

            Assert.Equal(2, provider.FetchCount());
            Assert.Equal(new long[] { 2, 1 }, Cached(provider, out var total));
            Assert.Equal(2, total);
            Assert.Equal(2, provider.FetchCount());
            Assert.Equal(1, source.Reads);

            provider.CancelSearch();
            provider.FetchCount();
            Assert.Equal(2, source.Reads);
        }

        [Fact]
        public void NewParametersStartANewSearchAndTheSourceGetsACopyOfThem()
        {
            var source = new Events(Event(1), Event(2));
            var provider = new LocalizedReportEventProvider<Source, Localized>(source);
            provider.SetQueryParameters(Parameters(SeverityFlags.All, SortDirection.Descending));
            provider.FetchCount();

            var ascending = Parameters(SeverityFlags.All, SortDirection.Ascending);
            provider.SetQueryParameters(ascending);
            provider.FetchCount();

            Assert.Equal(2, source.Reads);
            Assert.Equal(new long[] { 1, 2 }, Cached(provider, out _));
            Assert.NotSame(ascending, source.Parameters);
            Assert.Equal(SortDirection.Ascending, source.Parameters.Direction);
        }

        [Fact]
        public void OnlyTheNewest10000SourceEventsAreTaken()
        {
            var source = new Events(Enumerable.Range(1, 10_002).Select(time => Event(time)).ToArray());
            var provider = new LocalizedReportEventProvider<Source, Localized>(source);
            provider.SetQueryParameters(Parameters(SeverityFlags.All, SortDirection.Ascending));

            Assert.Equal(10_000, provider.FetchCount());
            Assert.Equal(new long[] { 3, 4, 5, 6, 7 }, Cached(provider, out _));
        }

        [Fact]
        public void TheCacheIsDroppedWhenNoHolderIsAlive()
        {
            LocalizedReportEventProvider<Source, Localized> Counted()
            {
                var provider = new LocalizedReportEventProvider<Source, Localized>(new Events(Event(1)));
                provider.SetQueryParameters(Parameters(SeverityFlags.All, SortDirection.Ascending));
                provider.FetchCount();
                return provider;
            }

            var held = Counted();
            var holder = new object();
            held.AddRef(holder);
            var unheld = Counted();

            held.ValidateRefs();
            unheld.ValidateRefs();

            Assert.Equal(new long[] { 1 }, Cached(held, out _));
            Assert.Empty(Cached(unheld, out var total));
            Assert.Equal(0, total);
            GC.KeepAlive(holder);
        }
    }
}
