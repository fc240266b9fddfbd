/*
 * Holds the current user's news, taken from a native per-user provider and sorted newest first.
 * Each news-changed event from the subscription rebuilds the list and raises Changed. The lock
 * guards only the swap of the list object. Readers take the current list reference under the lock
 * and then work on that snapshot without it. Lookups match items by ContentId rather than by
 * reference, so an item from an earlier list can still be found in a rebuilt one. MarkAsRead
 * forwards to the native provider and raises ReadStateChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.UI.Core.Shared.Ipm;

public sealed class IpmNewsProvider
{
	public IpmNewsProvider(IIpmNewsProviderFactory newsProviderFactory, IpmNewsEventsSubscription subscription,
		IIdentityProvider identityProvider)
	{
		newsProviderFactory.ArgumentIsNotNull();
		subscription.ArgumentIsNotNull();
		identityProvider.ArgumentIsNotNull();

		string userSid = identityProvider.CurrentUserSid;
		// The native provider is chosen by the current user's SID, and the next line guards
		// against getting none.
		_newsProvider = newsProviderFactory.GetIpmNewsProvider(userSid);
		_newsProvider.IsNotNull($"Cant locate IIpmNewsProvider for {userSid}");

		_newsList = new NewsList(_newsProvider);

		// UpdateArticles then disposes the list built just above and fetches again. It also raises
		// Changed before any outside handler can be attached.
		SubscribeToNewsChanges(subscription);

		UpdateArticles();
	}

	public int NewsCount => NewsItems.Count;

	public bool HasUnreadNews => NewsItems.Any(article => !article.IsMarkedAsRead);

	public int UnreadNewsCount => NewsItems.Count(article => !article.IsMarkedAsRead);

	public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

	public event EventHandler ReadStateChanged = EmptyDelegate.For<EventHandler>();

	public List<GenericNewsItem> NewsItems
	{
		get
		{
			lock (_lock)
			{
				// Returns the list object itself. A later refresh swaps in a new object, so
				// callers keep the one they got.
				return _newsList.NewsItems;
			}
		}
	}

	public GenericNewsItem? TryGetNextNews(GenericNewsItem item)
	{
		List<GenericNewsItem> newsItems = NewsItems;
		int itemIndex = GetIndex(item, newsItems);
		if (itemIndex < 0)
		{
			Trace.TraceWarning("News was disappeared from list");
			return null;
		}

		// With three items, an item at index 2 is the last and has no next one.
		if (itemIndex == newsItems.Count - 1)
			return null;

		return newsItems[itemIndex + 1];
	}

	public GenericNewsItem? TryGetPreviousNews(GenericNewsItem item)
	{
		List<GenericNewsItem> newsItems = NewsItems;
		int itemIndex = GetIndex(item, newsItems);
		if (itemIndex < 0)
		{
			Trace.TraceWarning("News was disappeared from list");
		}

		// A missing item (-1) and the first item (0) both yield null; only the missing case is
		// logged first.
		if (itemIndex <= 0)
			return null;

		return newsItems[itemIndex - 1];
	}

	public GenericNewsItem? GetLatestUnreadOrLatestNewsItem()
	{
		List<GenericNewsItem> newsItems = NewsItems;
		// The list is newest first, so this picks the newest unread item, falls back to the newest
		// item, and gives null for an empty list.
		return newsItems.FirstOrDefault(newsItem => !newsItem.IsMarkedAsRead) ?? newsItems.FirstOrDefault();
	}

	public GenericNewsItem? GetLatestNewsItem()
	{
		return NewsItems.FirstOrDefault();
	}

	public void MarkAsRead(GenericNewsItem item)
	{
		// Skipping read items avoids a native call and a ReadStateChanged event; the list itself
		// is not rebuilt.
		if (item.IsMarkedAsRead)
			return;

		Trace.TraceInformation($"News was visited: {item.ContentUri}");
		_newsProvider.MarkNewsItemAsRead(item);
		ReadStateChanged(this, System.EventArgs.Empty);
	}

	public int IndexOf(string contentId)
	{
		return NewsItems.FindIndex(news => news.ContentId == contentId);
	}

	public int GetIndex(GenericNewsItem news) => GetIndex(news, NewsItems);

	public int GetIndex(GenericNewsItem newsItem, List<GenericNewsItem> list)
	{
		// On a miss the whole list is traced to help find the item.
		int newsItemIndex = list.FindIndex(news => news.ContentId == newsItem.ContentId);
		if (newsItemIndex < 0)
		{
			Trace.TraceError($"News item not found, ContentId: {newsItem.ContentId}");
			list.ForEach(TraceNews);
		}
		return newsItemIndex;
	}

	private void UpdateArticles()
	{
		Trace.TraceInformation("News list should be refreshed");

		lock (_lock)
		{
			_newsList?.Dispose();
			_newsList = new NewsList(_newsProvider);
		}

		// Raised outside the lock, so handlers that read NewsItems cannot deadlock on it.
		Changed(this, System.EventArgs.Empty);

		Trace.TraceInformation("News list is refreshed");
	}

	private void SubscribeToNewsChanges(IpmNewsEventsSubscription subscription)
	{
		_subscription = subscription;
		// The wrapper gets UpdateArticles and a callback that removes the wrapper from
		// OnNewsChangedEvent.
		subscription.OnNewsChangedEvent += WeakEventHandler.Wrap<IpmNewsEvents.OnNewsChangedHandler>(UpdateArticles, eh => subscription.OnNewsChangedEvent -= eh);
	}

	private static void TraceNews(GenericNewsItem news)
	{
		Trace.TraceInformation($"News: {news.ContentId}: {news.ContentUri}");
	}

	private readonly IIpmNewsProvider _newsProvider;
	private NewsList _newsList;
	/// <summary>
	/// Keeps the subscription referenced for as long as this provider lives.
	/// </summary>
	private IpmNewsEventsSubscription _subscription;
	private readonly object _lock = new();
	private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Ipm);

	private sealed class NewsList : System.IDisposable
	{
		public NewsList(IIpmNewsProvider newsProvider)
		{
			ResultCode resultCode = newsProvider.GetNewsWithContent(out IContentArray contentArray);
			Trace.TraceInformation($"In NewsList: the ResultCode of GetNewsWithContent is {resultCode}");
			// On any other result code no content is gathered, and the list ends up empty.
			if (resultCode == ResultCode.sOk)
			{
				ulong size = contentArray.Count();
				// The index is a uint, so the count is asserted below uint.MaxValue on each pass.
				for (uint i = 0; i < size.EnsureAssertion(value => value < uint.MaxValue); ++i)
				{
					IContent content = contentArray.Get(i);
					_contentHolders.Add(content);
				}
			}
			// Each holder's content is cast to GenericNewsItem and sorted descending by its stored
			// CreationDate.
			NewsItems = _contentHolders.Select(content => content.GetContent()).Cast<GenericNewsItem>()
				.OrderByDescending(i => i.CreationDate)
				.ToList();
			NewsItems.ForEach(TraceNews);
		}
		public void Dispose()
		{
			// Releases the native content holders gathered by the constructor.
			_contentHolders.ForEach(content => content.Dispose());
		}

		public List<GenericNewsItem> NewsItems { get; }

		private readonly List<IContent> _contentHolders = [];
	}
}
