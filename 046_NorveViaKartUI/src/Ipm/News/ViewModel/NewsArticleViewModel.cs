/*
 * Runs a browser-hosted page that shows one news article at a time and lets the user step forward
 * and back through the provider's list. On navigation in, it takes the provider's latest unread or
 * latest item, or keeps the item passed as a region parameter when none comes back. It then points
 * the browser at that item's content, records it in the purchase scenario, marks it read and
 * releases the warmup awaiter. The previous and next commands and the provider's change events all
 * end in UpdateArticle or UpdateAll, which refresh every bound property and both commands' enabled
 * state. Article numbers are one-based positions in the provider's list. Closing the hosted window
 * navigates back only while the page is active.
 */
using System;

using NorveVia.Kart.UI.Ipm.Services;
using NorveVia.Kart.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

using Prism.Regions;

namespace NorveVia.Kart.UI.Ipm.News.ViewModel
{
    public sealed class NewsArticleViewModel : BaseViewModel, IActivationAware, INavigationAware, IPageLoadedCallback, IViewModelWithWarmup
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Ipm");

        /// <summary>
        /// Region parameter keys: the news item is read in the constructor, and the auto-open flag
        /// is read in OnNavigatedTo.
        /// </summary>
        public const string NewsItemParameter = "newsItem";
        public const string AutoOpenParameter = "autoOpen";

        private GenericNewsItem? _newsItem;
        /// <summary>
        /// Set and cleared by the IActivationAware members, and read by the window-closed handler
        /// so that an inactive page does not trigger back navigation.
        /// </summary>
        private bool _isActive;

        private readonly IpmPromoCommandProvider _commandProvider;
        private readonly IpmNewsProvider _newsProvider;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly RegionContextParametersRetriever _parametersRetriever;
        private readonly WarmupAwaiter _warmupAwaiter;
        private readonly Lazy<ViewNavigator> _viewNavigator;

        public NewsArticleViewModel(
            IpmNewsProvider newsProvider,
            ISystemCredentialsManager credentialsManager,
            RegionContextParametersRetriever parametersRetriever,
            PurchaseScenarioHolder purchaseScenarioHolder,
            Lazy<ViewNavigator> viewNavigatorFactory,
            Func<BackNavigationService> backNavigationService,
            IKartIpmCommandProvidersFactory ipmCommandProvidersFactory)
        {
            _newsProvider = Guard.EnsureArgumentIsNotNull(newsProvider);
            _parametersRetriever = Guard.EnsureArgumentIsNotNull(parametersRetriever);
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
            Guard.ArgumentIsNotNull(credentialsManager);
            Guard.ArgumentIsNotNull(backNavigationService);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigatorFactory);
            Guard.ArgumentIsNotNull(ipmCommandProvidersFactory);

            // This is only the starting item. OnNavigatedTo replaces it when the provider returns
            // a latest unread or latest item.
            _newsItem = parametersRetriever.TryExtractParameter<GenericNewsItem>(NewsItemParameter);

            _commandProvider = ipmCommandProvidersFactory.CreatePromoCommandProvider("News");

            // The handler stays attached for the view model's lifetime. Because of the active
            // check, a close raised while another page is shown is logged and ignored.
            _commandProvider.WindowClosed += (o, args) =>
                {
                    if (_isActive)
                    {
                        Trace.TraceInformation($"Close this news");
                        backNavigationService()
                            .GoAway();
                    }
                    else
                    {
                        Trace.TraceWarning("News article page is inactive, skip closing");
                    }
                };

            // The awaiter is completed at the end of OnNavigatedTo, so code that awaits it through
            // GetAwaiter resumes only after the first article, URL and number are set.
            _warmupAwaiter = new WarmupAwaiter();

            // Only the command provider, the credentials manager and this view model as the
            // page-loaded callback are supplied; the other options are None.
            BrowserOptions = new BrowserControlOptions(
                _commandProvider,
                Option.FromReference(credentialsManager),
                Option<INavigationService>.None,
                Option.Some<IPageLoadedCallback>(this),
                Option<IPageNavigationCallback>.None,
                Option<CustomScriptsExecuter>.None,
                Option<IBrowserRequestResourceHandler[]>.None);

            // Both predicates read CurrentNewsNumber, so UpdateAll must raise CanExecuteChanged
            // whenever that number changes or the buttons keep a stale enabled state.
            NextArticleCommand = new DelegateCommand(GotoNextArticle, IsNotLastNews);
            PreviousArticleCommand = new DelegateCommand(GotoPreviousArticle, IsNotFirstNews);
        }

        public BrowserControlOptions BrowserOptions { get; private set; }

        public ContentProvider? UrlProvider { get; private set; }

        /// <summary>
        /// CurrentNewsNumber is 0 when the provider's index lookup returns -1, which hides the
        /// toolbar. For example, with 3 items and the article at index 0, the number is 1 and the
        /// toolbar shows.
        /// </summary>
        public bool IsToolBarVisible => _newsItem != null && NewsCount > 1 && CurrentNewsNumber > 0;

        public int NewsCount => _newsProvider.NewsCount;

        public int CurrentNewsNumber { get; private set; }

        public DelegateCommand NextArticleCommand { get; }

        public DelegateCommand PreviousArticleCommand { get; }

        public WarmupAwaiter GetAwaiter()
        {
            return _warmupAwaiter;
        }

        public bool HandleWaitTimeout() => false;

        public void PageLoadedSuccessfully(Uri uri, bool canGoBack)
        {
            Trace.TraceInformation($"News is loaded");
        }

        public void PageLoadFailed(WebConnection webConnection)
        {
            Trace.TraceInformation($"News is not loaded: {webConnection}");
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder.LoadScenario(navigationContext)
                .AddViewTag("NewsArticlePage");

            // Unsubscribed in OnNavigatedFrom, so only the page currently shown reacts to list
            // changes.
            _newsProvider.Changed += OnArticlesChanged;

            // News list change some time after the NewsArticleViewModel start work.
            // Check it to display latest news
            GenericNewsItem? latestUnreadNews = _newsProvider.GetLatestUnreadOrLatestNewsItem();
            if (latestUnreadNews != null)
            {
                _newsItem = latestUnreadNews;
            }

            if (_parametersRetriever.TryExtractParameter<bool>(AutoOpenParameter, out bool autoOpen))
            {
                Trace.TraceDebug($"AutoOpen news: {autoOpen}");
            }

            UpdateArticle(_newsItem);
            // Called after UpdateArticle, so anyone awaiting warmup sees a fully set up article.
            _warmupAwaiter.SetWarmupComplite();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _newsProvider.Changed -= OnArticlesChanged;
            // On back navigation the scenario is kept; any other navigation away releases it.
            if (!navigationContext.IsBackNavigation())
            {
                _purchaseScenarioHolder.ReleaseScenario();
            }
        }

        void IActivationAware.Activate() => _isActive = true;

        void IActivationAware.Deactivate() => _isActive = false;

        private void OnArticlesChanged(object sender, EventArgs args)
        {
            // Runs on the UI thread because it changes bound properties and raises command state
            // changes.
            Executers.InUiAsync(() =>
            {
                int currentNewsIndex = _newsProvider.GetIndex(_newsItem!);
                // The shown article has left the list, so there is no position to show. The page
                // falls back to the news list with the empty purchase scenario.
                if (currentNewsIndex < 0)
                {
                    Trace.TraceError("News changed but current article is not presented. Fallback to news list");
                    _viewNavigator.Value.ShowNewsList(EmptyPurchaseScenario.Instance);
                }
                else
                {
                    // Converts the zero-based index to a one-based number: index 2 gives article
                    // 3.
                    CurrentNewsNumber = currentNewsIndex + 1;
                    Trace.TraceWarning($"News changed. Current={CurrentNewsNumber}");
                    UpdateAll();
                }
            });
        }

        /// <summary>
        /// Sets the current item, gives the browser a new content provider for its URI, and adds
        /// its content id to the current purchase scenario. It then recomputes the one-based
        /// number, marks the item read and refreshes all bindings.
        /// </summary>
        private void UpdateArticle(GenericNewsItem? news)
        {
            _newsItem = news;

            UrlProvider = new ContentProvider(_newsItem!.ContentUri);
            AddIpmContentToScenario(_newsItem);
            CurrentNewsNumber = _newsProvider.GetIndex(_newsItem) + 1;
            _newsProvider.MarkAsRead(_newsItem);

            Trace.TraceInformation($"Showing news #{CurrentNewsNumber}: {_newsItem.ContentUri}, total news: {_newsProvider.NewsItems.Count}");
            UpdateAll();
        }

        private void UpdateAll()
        {
            // Raising property changes does not re-query DelegateCommand predicates, so both
            // commands are raised explicitly afterwards.
            RaiseAllPropertiesChanged();
            NextArticleCommand.RaiseCanExecuteChanged();
            PreviousArticleCommand.RaiseCanExecuteChanged();
        }

        private void AddIpmContentToScenario(GenericNewsItem newsItem)
        {
            PurchaseScenario currentScenario = _purchaseScenarioHolder.CurrentScenario;
            currentScenario.AddIpmContent<NewsItem>(newsItem.ContentId);
        }

        private void GotoNextArticle()
        {
            Trace.TraceMethodStart();

            // A null result leaves the current article in place and only logs a warning.
            GenericNewsItem? nextNews = _newsProvider.TryGetNextNews(_newsItem!);
            if (nextNews == null)
            {
                Trace.TraceWarning("Next news is missing");
                return;
            }

            UpdateArticle(nextNews);
        }

        private void GotoPreviousArticle()
        {
            Trace.TraceMethodStart();

            GenericNewsItem? previousNews = _newsProvider.TryGetPreviousNews(_newsItem!);
            if (previousNews == null)
            {
                Trace.TraceWarning("Previous news is missing");
                return;
            }

            UpdateArticle(previousNews);
        }

        /// <summary>
        /// With 5 news items, article 1 disables Previous and article 5 disables Next. An article
        /// number of 0 disables Previous.
        /// </summary>
        private bool IsNotFirstNews() => CurrentNewsNumber > 1;

        private bool IsNotLastNews() => CurrentNewsNumber < NewsCount;
    }
}
