/*
 * Drives a news article page that shows one news item in a browser control, steps to the next or
 * previous item held by a news provider, and sends UI statistics events. OnNavigatedTo loads the
 * purchase scenario, subscribes to provider changes, reads the article and auto-open flag from
 * region parameters, and calls UpdateArticle. UpdateArticle is where the article, its content URL,
 * its 1-based position and the command provider's content id and scenario get set, the article is
 * marked read and the shown events are sent. OnNavigatedFrom unsubscribes and releases the
 * scenario except on back navigation. The active flag decides whether a closed browser window
 * leads away from the page.
 */
using System;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Ipm.Common.Services.Factories.Interfaces;
using NorveVia.Kis.UI.Ipm.Common.Services.Providers;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Browser.ScriptingCommands;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Ipm.Common.View;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using Prism.Regions;
using IpmPromoCommandProvider = NorveVia.Kis.UI.Ipm.Common.Services.Providers.IpmPromoCommandProvider;

namespace NorveVia.Kis.UI.News.ViewModel
{
    [UiEventStatistics(Send = Send.OnClosed)]
    public class NewsArticlePageViewModel : BaseViewModel, INavigationAware, IActivationAware, IViewModelWithWarmup, IPageLoadedCallback, IIpmActionEventModifier
    {
        /// <summary>
        /// Keys read from the region context parameters: the article to show and whether it was
        /// opened automatically.
        /// </summary>
        public const string NewsItemParameter = "newsItem";
        public const string AutoOpenParameter = "autoOpen";

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Ipm");

        /// <summary>
        /// Created for "News" in the constructor, with its URL-opened and window-closed events
        /// wired there; it gets the current content id and scenario on each article change.
        /// </summary>
        protected readonly IpmPromoCommandProvider _commandProvider;
        /// <summary>
        /// Set by Activate and Deactivate, and read only by the WindowClosed handler.
        /// </summary>
        private bool _isActive;

        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        private readonly IpmNewsProvider _newsProvider;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly RegionContextParametersRetriever _parametersRetriever;

        /// <summary>
        /// Completed at the end of OnNavigatedTo, once the first article is shown, and handed out
        /// by GetAwaiter.
        /// </summary>
        private readonly WarmupAwaiter _warmupAwaiter;

        /// <summary>
        /// Resolved from the factory on first use, which happens only on a load failure or when the
        /// current article drops out of the list.
        /// </summary>
        private readonly Lazy<ViewNavigator> _viewNavigator;

        public NewsArticlePageViewModel(
            IKisIpmCommandProvidersFactory ipmCommandProvidersFactory,
            IpmNewsProvider newsProvider,
            BrowserControlOptionsFactory browserOptionsFactory,
            RegionContextParametersRetriever parametersRetriever,
            PurchaseScenarioHolder purchaseScenarioHolder,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            Func<ViewNavigator> viewNavigatorFactory,
            Func<BackNavigationService> backNavigationService)
        {
            _newsProvider = newsProvider.EnsureArgumentIsNotNull();
            _parametersRetriever = parametersRetriever.EnsureArgumentIsNotNull();
            _purchaseScenarioHolder = purchaseScenarioHolder.EnsureArgumentIsNotNull();
            _uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull();
            _uiEventSender = uiEventSender.EnsureArgumentIsNotNull();

            browserOptionsFactory.ArgumentIsNotNull();
            ipmCommandProvidersFactory.ArgumentIsNotNull();
            backNavigationService.ArgumentIsNotNull();
            viewNavigatorFactory.ArgumentIsNotNull();

            // Initial article; OnNavigatedTo may replace it with a different instance passed on a
            // later navigation.
            NewsItem = parametersRetriever.ExtractParameter<GenericNewsItem>(NewsItemParameter);

            _commandProvider = ipmCommandProvidersFactory.CreatePromoCommandProvider("News");
            _commandProvider.UrlOpenedEvent += SendIpmActionEvent;
            // Leaves the page only while it is active, so a window closed while this page is not
            // active does not move away from whatever is shown.
            _commandProvider.WindowClosed += (o, args) =>
            {
                if (_isActive)
                {
                    Trace.TraceInformation("Close this news");
                    backNavigationService().GoAway();
                }
                else
                {
                    Trace.TraceWarning("News article page is inactive, skip closing");
                }
            };
            _warmupAwaiter = new WarmupAwaiter();
            _viewNavigator = new Lazy<ViewNavigator>(viewNavigatorFactory);
            BrowserOptions = browserOptionsFactory.CreateBrowserControlOptions(_commandProvider, this, true);
            // Both can-execute checks depend on CurrentNewsNumber and are re-evaluated through
            // UpdateAll after each article change.
            NextArticleCommand = new RelayCommand(GotoNextArticle, IsNotLastNews);
            PreviousArticleCommand = new RelayCommand(GotoPreviousArticle, IsNotFirstNews);
        }

        public BrowserControlOptions BrowserOptions { get; protected set; }

        public ContentProvider UrlProvider { get; private set; }

        /// <summary>
        /// Hidden when there is no article, only one, or the article is not in the list.
        /// </summary>
        public bool IsToolBarVisible
        {
            get
            {
                // CurrentNewsNumber is 0 when the provider cannot find the article (index -1 plus
                // 1), which hides the toolbar.
                return
                    NewsItem is not null &&
                    _newsProvider.NewsCount > 1 &&
                    CurrentNewsNumber > 0;
            }
        }

        public int NewsCount => _newsProvider.NewsCount;

        public bool IsNavigationButtonVisible => _newsProvider.NewsCount > 1;

        /// <summary>
        /// 1-based position of the article in the provider's list; 0 means the article is not in
        /// it.
        /// </summary>
        public int CurrentNewsNumber { get; private set; }

        public RelayCommand NextArticleCommand { get; }

        public RelayCommand PreviousArticleCommand { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder.LoadScenario(navigationContext).AddViewTag("NewsArticlePage");

            // Paired with the unsubscribe in OnNavigatedFrom, so the page listens for list changes
            // only while navigated to.
            _newsProvider.Changed += OnArticlesChanged;

            // The article is replaced only when a different instance is passed; the same instance
            // keeps the current one.
            if (_parametersRetriever.TryExtractParameter(NewsItemParameter, out GenericNewsItem news) && !ReferenceEquals(news, NewsItem))
            {
                NewsItem = news;
            }

            if (_parametersRetriever.TryExtractParameter(AutoOpenParameter, out bool autoOpen))
            {
                Trace.TraceDebug($"AutoOpen news: {autoOpen}");
            }

            // Runs on every navigation to the page, even with an unchanged article, so the content
            // is reloaded, marked read and reported as shown again.
            UpdateArticle(NewsItem, isAutoOpen: autoOpen);

            _warmupAwaiter.SetWarmupComplite();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Always true, so Prism reuses this instance for any navigation to the page, and
            // OnNavigatedTo handles the new parameters.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _newsProvider.Changed -= OnArticlesChanged;
            // On back navigation the scenario is kept, so the page being returned to still works
            // with it.
            if (!navigationContext.IsBackNavigation())
                _purchaseScenarioHolder.ReleaseScenario();
        }

        public void Activate() => _isActive = true;

        public void Deactivate() => _isActive = false;

        public virtual void PageLoadedSuccessfully(Uri uri, bool canGoBack)
        {
            Trace.TraceInformation("News is loaded");
        }

        public virtual void PageLoadFailed(WebConnection webConnection)
        {
            Trace.TraceInformation($"News is not loaded: {webConnection}");
            // Replaces the page with the news error page, giving it the connection result and the
            // article that failed.
            _viewNavigator.Value.ShowNewsNotLoadedErrorPage(webConnection, NewsItem);
        }

        public WarmupAwaiter GetAwaiter() => _warmupAwaiter;

        public bool HandleWaitTimeout() => false;

        protected GenericNewsItem NewsItem { get; private set; }

        /// <summary>
        /// Reads through NewsItem, so it throws when no article is set.
        /// </summary>
        public string ContentId => NewsItem.ContentId;

        private void SendIpmActionEvent(object sender, UrlOpenedEventArgs eventArgs)
        {
            // Reports the opened URL as an IPM action, with the technical id built from this view
            // model.
            var uiEvent = _uiEventFactory.CreateIpmActionEvent(
                eventArgs.OpenedUrl,
                this,
                builder => CreateNewsTypeTechnicalId(builder));

            _uiEventSender.Send(uiEvent);
        }

        private void OnArticlesChanged(object sender, EventArgs args)
        {
            // The work is deferred through InUiAsync. The current article is looked up again
            // there, because a changed list can move or drop it.
            this.InUiAsync(() =>
            {
                var newNewsNumber = _newsProvider.GetIndex(NewsItem);

                // -1 means the article left the list, so the page falls back to the news list with
                // an empty purchase scenario.
                if (newNewsNumber is < 0)
                {
                    Trace.TraceError("News changed but current article is not presented. Fallback to news list");
                    _viewNavigator.Value.ShowNewsList(EmptyPurchaseScenario.Instance);
                    return;
                }

                // Only the position and bindings are refreshed here; the article is not reloaded.
                // For example, an article now at index 2 becomes number 3 of the list.
                CurrentNewsNumber = newNewsNumber + 1;
                Trace.TraceWarning($"News changed. Current={CurrentNewsNumber}");
                UpdateAll();
            });
        }

        /// <summary>
        /// NewsItem is set first because every later step reads the property. CurrentNewsNumber is
        /// computed before UpdateAll so the toolbar and both commands see the new position.
        /// Guid.Parse throws if ContentId is not a GUID, which stops the shown events.
        /// </summary>
        private void UpdateArticle(GenericNewsItem news, bool isAutoOpen = false)
        {
            NewsItem = news;

            UrlProvider = new ContentProvider(NewsItem.ContentUri);

            AddIpmContentToScenario(NewsItem);

            CurrentNewsNumber = _newsProvider.GetIndex(NewsItem) + 1;
            _commandProvider.ContentId = NewsItem.ContentId;
            // Uses the scenario loaded in OnNavigatedTo, so next and previous steps share the
            // scenario of the navigation that opened the page.
            _commandProvider.PurchaseScenario = _purchaseScenarioHolder.CurrentScenario.InitializeCustomTracking();

            _newsProvider.MarkAsRead(NewsItem);

            Trace.TraceInformation($"Showing news #{CurrentNewsNumber}: {NewsItem.ContentUri}, total news: {_newsProvider.NewsItems.Count}");
            UpdateAll();

            if (isAutoOpen)
            {
                // The auto-open event goes out before the regular shown event, and only for the
                // article that was passed when navigating to the page.
                SendAutoOpenNewsEvent(Guid.Parse(NewsItem.ContentId));
            }
            SendNewsShownStatistics(Guid.Parse(NewsItem.ContentId));
        }

        private void UpdateAll()
        {
            // Refreshing the properties does not query the commands again, so their can-execute
            // changes are raised separately.
            RaiseAllPropertiesChanged();
            NextArticleCommand.RaiseCanExecuteChanged();
            PreviousArticleCommand.RaiseCanExecuteChanged();
        }

        private void AddIpmContentToScenario(GenericNewsItem newsItem)
        {
            var scenario = _purchaseScenarioHolder.CurrentScenario;
            // Reads the NewsItem property rather than the argument; the two match because
            // UpdateArticle assigns NewsItem before calling this.
            scenario.AddIpmContent<NewsItem>(NewsItem.ContentId);
        }

        private void GotoNextArticle()
        {
            Trace.TraceInformation("Look up next news");
            var next = _newsProvider.TryGetNextNews(NewsItem);
            // Null when there is no neighbouring article; the can-execute check normally prevents
            // this, but the provider's list can change in between.
            if (next is null)
            {
                Trace.TraceWarning("Next news is missing");
                return;
            }
            UpdateArticle(next);
        }

        private void GotoPreviousArticle()
        {
            Trace.TraceInformation("Go back to previous news");
            var previous = _newsProvider.TryGetPreviousNews(NewsItem);
            if (previous is null)
            {
                Trace.TraceWarning("Previous news is missing");
                return;
            }
            UpdateArticle(previous);
        }

        /// <summary>
        /// With 3 articles, number 1 disables Previous and number 3 disables Next. Number 0
        /// (article not in the list) disables Previous and leaves Next enabled.
        /// </summary>
        private bool IsNotFirstNews()
            => CurrentNewsNumber > 1;

        private bool IsNotLastNews()
            => CurrentNewsNumber < _newsProvider.NewsCount;

        private void SendNewsShownStatistics(Guid contentId)
        {
            var uiEvent = _uiEventFactory.CreateWindowShownEvent(
                this,
                configureTechIdBuilder: builder => CreateNewsTypeTechnicalId(builder),
                contentId: contentId);

            _uiEventSender.Send(uiEvent);
        }

        /// <summary>
        /// Differs from the regular shown event only by adding NewsType.AutoOpen to the technical
        /// id after the view model.
        /// </summary>
        private void SendAutoOpenNewsEvent(Guid contentId)
        {
            var uiEvent = _uiEventFactory.CreateWindowShownEvent(
                this,
                configureTechIdBuilder: builder =>
                {
                    builder.AppendViewModel(this);
                    builder.AppendEnum(NewsType.AutoOpen);
                },
                contentId: contentId);

            _uiEventSender.Send(uiEvent);
        }

        private void CreateNewsTypeTechnicalId(TechnicalIdBuilder builder)
        {
            builder.AppendViewModel(this);
        }


        void IIpmActionEventModifier.ModifyIpmActionEvent(string ipmAction, UiEventBuilder builder)
        {
            // Each IPM action from this page is reported as a StartScenario event in the Ipm
            // group, carrying the current article's content id parsed as a GUID.
            builder.SetAction(EventAction.StartScenario)
                    .SetGroup(EventGroup.Ipm)
                    .SetData(new UiStatisticsIpmData
                    {
                        ContentID = Guid.Parse(NewsItem.ContentId)
                    });
        }
    }
}
