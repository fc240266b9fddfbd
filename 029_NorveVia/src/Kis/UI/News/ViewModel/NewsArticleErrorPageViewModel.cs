/*
 * View model for the news article error page. It pulls the abort reason and the failed news item
 * out of the region's navigation parameters, asserting that both are present. It then exposes them
 * through a TryAgain command whose action depends on that reason.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Kis.UI.News.ViewModel
{
    public sealed class NewsArticleErrorPageViewModel : BaseViewModel, IRegionMemberHistoryLifetime
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

        /// <summary>
        /// Parameter keys that the navigating code must supply; the constructor asserts both are
        /// present before using them.
        /// </summary>
        public const string AbortReason = "abortReason";
        public const string NewsItem = "newsItem";

        public NewsArticleErrorPageViewModel(RegionContextParametersRetriever parametersRetriever, ViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(parametersRetriever);
            Guard.ArgumentIsNotNull(viewNavigator);

            Guard.Assert(parametersRetriever.TryExtractParameter<WebConnection>(AbortReason, out var reason),
                $"Missing parameter: {AbortReason}");
            Guard.Assert(parametersRetriever.TryExtractParameter<GenericNewsItem>(NewsItem, out var newsItem),
                $"Missing parameter: {NewsItem}");

            Reason = reason;
            TryAgain = new NavigateCommand(() =>
            {
                Trace.TraceInformation($"TryAgain due {Reason}");
                // WebcsDisabled sends the article's content URI to the default browser; any other
                // reason navigates to the same news item in-app again.
                if (Reason == WebConnection.WebcsDisabled)
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(newsItem.ContentUri);
                else
                    viewNavigator.ShowNewsItem(newsItem);
            }, () => Reason == WebConnection.WebcsDisabled);
        }

        public WebConnection Reason { get; }
        public ICommand TryAgain { get; }
        /// <summary>
        /// Returns false, so this page asks not to be kept in region history.
        /// </summary>
        public bool ShouldKeepInHistory => false;
    }
}
