using System;
using System.Globalization;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Shared.Ipm
{
    /// <summary>
    /// IpmNewsArticle is a view model news item.
    /// </summary>
    public sealed class IpmNewsArticle: BaseViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Ipm);

        /// <summary>
        /// Creates IpmNewsArticle from <see cref="GenericNewsItem"/>.
        /// </summary>
        /// <param name="item">News item.</param>
        /// <returns>News article.</returns>
        public static IpmNewsArticle CreateNewsArticle(GenericNewsItem item)
        {
            return new IpmNewsArticle(item);
        }

        /// <summary>
        /// News item.
        /// </summary>
        public GenericNewsItem NewsItem { get; }

        /// <summary>
        /// Is news marked as read.
        /// </summary>
        public bool IsMarkedAsRead
        {
            // Read state lives on the wrapped news item, so every view model over the same item
            // reports the same value.
            get => NewsItem.IsMarkedAsRead;
            set
            {
                NewsItem.IsMarkedAsRead = value;
                // Raised on every set, even when the value is unchanged.
                RaisePropertyChanged(nameof(IsMarkedAsRead));
            }
        }

        /// <summary>
        /// News content Id by JSON attribute "id".
        /// </summary>
        public string ContentId => NewsItem.ContentId;

        /// <summary>
        /// News uri by JSON attribute "contentUri".
        /// </summary>
        public string Content => NewsItem.ContentUri;

        /// <summary>
        /// Article title by JSON attribute "title".
        /// </summary>
        public string Title => NewsItem.Title;

        /// <summary>
        /// Abstract of news article by JSON attribute "announcement".
        /// </summary>
        public string Announcement => NewsItem.Announcement;

        /// <summary>
        /// News severity by JSON attribute "severity".
        /// </summary>
        public IpmSeverity Severity => (IpmSeverity)NewsItem.Severity;

        /// <summary>
        /// Creation date of news articale by JSON attribute "creationDate".
        /// </summary>
        public DateTime CreationDate => DateTime.Parse(NewsItem.CreationDate, CultureInfo.InvariantCulture);

        /// <summary>
        /// Private, so instances are created only through CreateNewsArticle.
        /// </summary>
        private IpmNewsArticle(GenericNewsItem newsItem)
        {
            // After this guard NewsItem is never null, so the pass-through properties can read it
            // directly.
            Guard.ArgumentIsNotNull(newsItem);
            NewsItem = newsItem;

            // Runs after NewsItem is assigned, because Content, ContentId and IsMarkedAsRead all
            // read it.
            Trace.TraceInformation($"News: {Content} (id={ContentId}), Is read: {IsMarkedAsRead}");
        }
    }
}
