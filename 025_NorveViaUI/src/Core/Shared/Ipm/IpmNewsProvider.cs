using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using IContent = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent;
using IContentArray = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray;

namespace NorveVia.UI.Core.Shared.Ipm
{
    /// <summary>
    /// Provides list of IPM news articles.
    /// </summary>
    public sealed class IpmNewsProvider
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Ipm);

        private readonly IIpmNewsProvider _newsProvider;
        /// <summary>
        /// Replaced as a whole under _lock on each refresh; the previous list is disposed first.
        /// </summary>
        private NewsList? _newsList;
        private IpmNewsEventsSubscription? _subscription;
        private readonly object _lock = new object();

        /// <summary>
        /// Creates instance of <see cref="IpmNewsProvider"/>.
        /// Throws <see cref="Exception"/> if there are no <see cref="IpmNewsProvider"/>.
        /// </summary>
        /// <param name="newsProviderFactory">EKA news provider factory.</param>
        /// <param name="subscription">EKA news subscription service.</param>
        /// <param name="identityProvider">Service for receiving user identity.</param>
        public IpmNewsProvider(IIpmNewsProviderFactory newsProviderFactory,
            IpmNewsEventsSubscription subscription, IIdentityProvider identityProvider)
        {
            Guard.ArgumentIsNotNull(newsProviderFactory);
            Guard.ArgumentIsNotNull(subscription);
            Guard.ArgumentIsNotNull(identityProvider);

            string userSid = identityProvider.CurrentUserSid;
            _newsProvider = newsProviderFactory.GetIpmNewsProvider(userSid);
            Guard.IsNotNull(_newsProvider, $"Cant locate IIpmNewsProvider for {userSid}");
            _newsList = new NewsList(_newsProvider);

            // Subscribing before the first update means a change that arrives in between still
            // triggers a reload.
            SubscribeToNewsChanges(subscription);
            // This replaces the list built above and raises Changed.
            UpdateArticles();
        }

        /// <summary>
        /// Notify that news list is updated.
        /// </summary>
        public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Notify that one of all news changes read status.
        /// </summary>
        public event EventHandler ReadStateChanged = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Count of news.
        /// </summary>
        public int NewsCount => NewsItems.Count;

        /// <summary>
        /// Has IPM news articles been unread.
        /// </summary>
        public bool HasUnreadNews => NewsItems.Any(article => !article.IsMarkedAsRead);

        /// <summary>
        /// Unread IPM news articles count.
        /// </summary>
        public int UnreadNewsCount => NewsItems.Count(article => !article.IsMarkedAsRead);

        /// <summary>
        /// IPM news articles.
        /// </summary>
        public List<GenericNewsItem> NewsItems
        {
            get
            {
                lock (_lock)
                {
                    // The lock guards only the swap of _newsList. Callers keep the list instance
                    // they got, and a later refresh does not modify it.
                    return _newsList.NewsItems;
                }
            }
        }

        /// <summary>
        /// Get next news item.
        /// Returns null if <paramref name="item"/> is last.
        /// </summary>
        /// <param name="item">Current news.</param>
        /// <returns>Null - current <paramref name="item"/> is last in list. Next news item - in else case.</returns>
        public GenericNewsItem? TryGetNextNews(GenericNewsItem item)
        {
            // Read once so the index and the returned element come from the same list, even if a
            // refresh happens in between. With three items, index 0 gives item 1 and index 2 gives
            // null.
            List<GenericNewsItem> newsItems = NewsItems;
            int index = GetIndex(item, newsItems);
            if (index < 0)
            {
                Trace.TraceWarning("News was disappeared from list");
                return null;
            }

            return index == (newsItems.Count - 1) ? null : newsItems[index + 1];
        }

        /// <summary>
        /// Get previous news item.
        /// Null - <paramref name="item"/> news is first (last that read) or <paramref name="item"/> does not exist in list.
        /// </summary>
        /// <param name="item">Current news.</param>
        /// <returns>Null - current <paramref name="item"/> is first in list. Previous news item - in else case.</returns>
        public GenericNewsItem? TryGetPreviousNews(GenericNewsItem item)
        {
            List<GenericNewsItem> newsItems = NewsItems;
            int index = GetIndex(item, newsItems);
            if (index < 0)
            {
                Trace.TraceWarning("News was disappeared from list");
            }

            // A missing item gives -1, which this check turns into null, the same as for the first
            // item.
            return index > 0 ? newsItems[index - 1] : null;
        }

        /// <summary>
        /// Returns latest news item (last that has been shown in ui) if there is no unread news or first unread news item.
        /// </summary>
        /// <returns>News item.</returns>
        public GenericNewsItem? GetLatestUnreadOrLatestNewsItem()
        {
            List<GenericNewsItem> posts = NewsItems;
            // latest unread news
            // OR latest news if all news were read
            return posts.FirstOrDefault(newsItem => !newsItem.IsMarkedAsRead) ?? posts.FirstOrDefault();
        }

        /// <summary>
        /// Returns latest news item.
        /// </summary>
        /// <returns>News item.</returns>
        public GenericNewsItem? GetLatestNewsItem() => NewsItems.FirstOrDefault();

        /// <summary>
        /// Mark <paramref name="item"/> as read news.
        /// </summary>
        /// <param name="item">Marks news as read.</param>
        public void MarkAsRead(GenericNewsItem item)
        {
            // An already read item causes no provider call and no ReadStateChanged.
            if (item.IsMarkedAsRead) return;

            Trace.TraceInformation($"News was visited: {item.ContentUri}");
            _newsProvider.MarkNewsItemAsRead(item);
            ReadStateChanged.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Index of <paramref name="contentId"/> in the news list.
        /// </summary>
        /// <param name="contentId">Content id.</param>
        /// <returns>Index of news in the whole news list.</returns>
        public int IndexOf(string contentId)
        {
            // Returns -1 when no item has this id. Unlike GetIndex, a miss is not traced.
            return NewsItems.FindIndex(news => news.ContentId == contentId);
        }

        /// <summary>
        /// Index of <paramref name="news"/> in the list.
        /// </summary>
        /// <param name="news">News.</param>
        /// <returns>Index of news in the list.</returns>
        public int GetIndex(GenericNewsItem news) => GetIndex(news, NewsItems);

        /// <summary>
        /// Index of <paramref name="newsItem"/> in the <paramref name="list"/>.
        /// </summary>
        /// <param name="newsItem">News.</param>
        /// <param name="list">List of news.</param>
        /// <returns>Index of news in the list.</returns>
        public int GetIndex(GenericNewsItem newsItem, List<GenericNewsItem> list)
        {
            // Items are matched by ContentId, not by reference. If ids repeat, the first match
            // wins.
            int index = list.FindIndex(news => news.ContentId == newsItem.ContentId);
            if (index < 0)
            {
                Trace.TraceError($"News item not found, ContentId: {newsItem.ContentId}");
                // On a miss the whole list is traced so the absent id can be compared with what is
                // present.
                list.ForEach(TraceNews);
            }

            return index;
        }

        private void UpdateArticles()
        {
            Trace.TraceInformation("News list should be refreshed");

            lock (_lock)
            {
                _newsList?.Dispose();
                _newsList = new NewsList(_newsProvider);
            }

            // Raised after the lock is released, so handlers do not run while holding it.
            Changed.Invoke(this, EventArgs.Empty);
            Trace.TraceInformation("News list is refreshed");
        }

        private void SubscribeToNewsChanges(IpmNewsEventsSubscription subscription)
        {
            //when receiving on-news changed event reload pop up list
            _subscription = subscription;
            // The wrapper receives UpdateArticles together with an action that removes the wrapped
            // handler from the event.
            _subscription.OnNewsChangedEvent += ((IpmNewsEvents.OnNewsChangedHandler)UpdateArticles).Wrap(eh => subscription.OnNewsChangedEvent -= eh);
        }

        private static void TraceNews(GenericNewsItem news) => Trace.TraceInformation($"News: {news.ContentId}: {news.ContentUri}");

        private sealed class NewsList : IDisposable
        {
            private readonly List<IContent> _contentHolders;

            public NewsList(IIpmNewsProvider newsProvider)
            {
                // Created before the call, so a failed call leaves an empty list and NewsItems is
                // never null.
                _contentHolders = new List<IContent>();

                ResultCode result = newsProvider.GetNewsWithContent(out IContentArray? news);
                Trace.TraceInformation($"In NewsList: the ResultCode of GetNewsWithContent is {result}");
                // Any result other than Success reads nothing, and the list stays empty.
                if (result == ResultCode.sOk)
                {
                    ulong length = news.Count();
                    // The index is a uint, so the count must stay below uint.MaxValue. The
                    // assertion is evaluated on every pass. For example, a count of 5 reads
                    // indices 0 to 4.
                    for (uint i = 0; i < Guard.EnsureAssertion(length, value => value < uint.MaxValue); ++i)
                    {
                        IContent content = news.Get(i);
                        _contentHolders.Add(content);
                    }
                }

                // Index 0 is the newest item, and every "latest" or "first" lookup relies on this.
                // CreationDate is compared as a string here, so the order is newest first only
                // when the strings sort the same way as their dates.
                NewsItems = _contentHolders.Select(content => content.GetContent()).Cast<GenericNewsItem>().OrderByDescending(i => i.CreationDate).ToList();
                NewsItems.ForEach(TraceNews);
            }

            public void Dispose()
            {
                // Releases the content holders that the items in NewsItems were taken from.
                _contentHolders.ForEach(content => content.Dispose());
            }

            public List<GenericNewsItem> NewsItems { get; }
        }
    }
}
