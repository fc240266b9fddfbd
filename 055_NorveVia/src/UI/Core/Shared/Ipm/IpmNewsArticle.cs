/*
 * Wraps a GenericNewsItem as a view model whose properties read straight from the wrapped item.
 * The read flag writes through to the item and raises a change notification. Instances come only
 * from CreateNewsArticle, and the constructor rejects a null item.
 */
using System;
using System.Globalization;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Shared.Ipm;

public sealed class IpmNewsArticle : BaseViewModel
{
	public static IpmNewsArticle CreateNewsArticle(GenericNewsItem item)
	{
		return new IpmNewsArticle(item);
	}

	public bool IsMarkedAsRead
	{
		get => NewsItem.IsMarkedAsRead;
		// Writes the item before notifying, so listeners read the new value; it notifies even when
		// the value is unchanged.
		set
		{
			NewsItem.IsMarkedAsRead = value;
			RaisePropertyChanged(nameof(IsMarkedAsRead));
		}
	}

	public string ContentId => NewsItem.ContentId;

	public string Content => NewsItem.ContentUri;

	public string Title => NewsItem.Title;

	public string Announcement => NewsItem.Announcement;

	public IpmSeverity Severity => (IpmSeverity)NewsItem.Severity;

	/// <summary>
	/// Parsed with the invariant culture on every read, so the result does not depend on the
	/// user's culture settings.
	/// </summary>
	public DateTime CreationDate => DateTime.Parse(NewsItem.CreationDate, CultureInfo.InvariantCulture);

	public GenericNewsItem NewsItem { get; }

	private IpmNewsArticle(GenericNewsItem newsItem)
	{
		newsItem.ArgumentIsNotNull();
		NewsItem = newsItem;

		// Reads through the properties, so it must run after NewsItem is assigned.
		Trace.TraceInformation($"News: {Content} (id={ContentId}), Is read: {IsMarkedAsRead}");
	}

	private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Ipm);
}
