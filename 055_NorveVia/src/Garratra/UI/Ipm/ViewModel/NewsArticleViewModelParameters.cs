using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Ipm.ViewModel
{
    /// <summary>
    /// Carries the item to open; a null item is rejected when the parameters are built.
    /// </summary>
    public sealed class NewsArticleViewModelParameters
    {
        public NewsArticleViewModelParameters(GenericNewsItem newsItem)
        {
            Guard.ArgumentIsNotNull(newsItem, nameof(newsItem));

            NewsItem = newsItem;
        }

        public GenericNewsItem NewsItem { get; }
    }
}
