/*
 * Drives a page that shows one news article in an embedded browser and lets the user step to the
 * next or previous article. The article comes from region navigation parameters, read once in the
 * constructor and again in OnNavigatedTo. OnNavigatedTo loads the purchase scenario, subscribes to
 * provider changes, shows the article and then completes warmup, and OnNavigatedFrom undoes the
 * subscription and the scenario. UpdateArticle handles every article switch: it marks the article
 * read, updates the command provider and scenario, refreshes bindings and sends shown statistics.
 * Statistics events are tagged through CreateNewsTypeTechnicalId and the IIpmActionEventModifier
 * hook.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Log;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Platform.Ipm.Common.View;
using NorveVia.UI.Platform.Ipm.Services.Factories.Interfaces;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Mvvm;
using Prism.Regions;
using System;
using System.Windows.Threading;

namespace NorveVia.UI.Platform.Ipm.News.ViewModel
{
    [UiEventStatistics(Send = Send.Always)]
    public class NewsArticlePageViewModel : BindableBase, INavigationAware, IViewModelWithWarmup, IPageLoadedCallback, IIpmActionEventModifier
    {
        /// <summary>
        /// Navigation parameter key for the GenericNewsItem to display; it is read both in the
        /// constructor and in OnNavigatedTo.
        /// </summary>
        public const string NewsItemParameter = "newsItem";
        /// <summary>
        /// Optional bool parameter key; when true, UpdateArticle also sends an AutoOpen shown
        /// event.
        /// </summary>
        public const string AutoOpenParameter = "autoOpen";
        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.Ipm);

        /// <summary>
        /// Created with the "News" name; UpdateArticle keeps its ContentId and PurchaseScenario in
        /// step with the article on screen.
        /// </summary>
        protected readonly IpmPromoCommandProvider _commandProvider;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly IpmNewsProvider _newsProvider;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly RegionContextParametersRetriever _parametersRetriever;
        /// <summary>
        /// Completed at the end of OnNavigatedTo and handed out through GetAwaiter.
        /// </summary>
        private readonly WarmupAwaiter _warmupAwaiter;

        public NewsArticlePageViewModel(IIpmCommandProvidersFactory ipmCommandProvidersFactory,
                                        IpmNewsProvider newsProvider,
                                        ISystemCredentialsManager credentialsManager,
                                        RegionContextParametersRetriever parametersRetriever,
                                        PurchaseScenarioHolder purchaseScenarioHolder,
                                        KisUiEventFactory uiEventFactory,
                                        IUiEventSender uiEventSender)
        {
            _newsProvider = Guard.EnsureArgumentIsNotNull(newsProvider, nameof(newsProvider));
            _parametersRetriever = Guard.EnsureArgumentIsNotNull(parametersRetriever, nameof(parametersRetriever));
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder, nameof(purchaseScenarioHolder));
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
            // These two are only checked, not stored: credentialsManager goes into BrowserOptions,
            // and the factory is used once below.
            Guard.ArgumentIsNotNull(credentialsManager, nameof(credentialsManager));
            Guard.ArgumentIsNotNull(ipmCommandProvidersFactory, nameof(ipmCommandProvidersFactory));

            // Sets an initial article so NewsItem exists before OnNavigatedTo runs.
            NewsItem = parametersRetriever.ExtractParameter<GenericNewsItem>(NewsItemParameter);
            _commandProvider = ipmCommandProvidersFactory.CreatePromoCommandProvider("News");
            // Each URL opened from the article becomes an IPM action statistics event.
            _commandProvider.UrlOpenedEvent += SendIpmActionEvent;
            _warmupAwaiter = new WarmupAwaiter();

            // The page passes itself as IPageLoadedCallback, so browser load results arrive at
            // PageLoadedSuccessfully or PageLoadFailed.
            BrowserOptions = new BrowserControlOptions(
                _commandProvider,
                Option.FromReference(credentialsManager),
                Option<INavigationService>.None,
                Option.Some<IPageLoadedCallback>(this),
                Option<IPageNavigationCallback>.None);

            // CanExecute depends on CurrentNewsNumber, so UpdateAll must raise CanExecuteChanged
            // whenever that number changes.
            NextArticleCommand = new RelayCommand(GotoNextArticle, IsNotLastNews);
            PreviousArticleCommand = new RelayCommand(GotoPreviousArticle, IsNotFirstNews);
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // This must come before UpdateArticle, which reads CurrentScenario from the holder.
            _purchaseScenarioHolder.LoadScenario(navigationContext)
                                   .AddViewTag("NewsArticlePage");

            // Subscribed on each navigation and removed in OnNavigatedFrom, so list changes reach
            // the page only while it is shown.
            _newsProvider.Changed += OnArticlesChanged;

            // The article is replaced only when the parameter is present and differs from the
            // current one.
            if (_parametersRetriever.TryExtractParameter(NewsItemParameter, out GenericNewsItem newsItem) && newsItem != NewsItem)
                NewsItem = newsItem;

            // isAutoOpen is passed on below whether or not the parameter was found; it is only
            // logged when found.
            if (_parametersRetriever.TryExtractParameter(AutoOpenParameter, out bool isAutoOpen))
                Trace.TraceDebug($"AutoOpen news: {isAutoOpen}");

            // Runs even when the article is unchanged, so each navigation marks it read again and
            // resends shown statistics.
            UpdateArticle(NewsItem, isAutoOpen);

            _warmupAwaiter.SetWarmupComplite();
        }

        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation to the page; the new
        /// article arrives through OnNavigatedTo.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _newsProvider.Changed -= OnArticlesChanged;
            _purchaseScenarioHolder.ReleaseScenario();
        }

        public virtual void PageLoadedSuccessfully(Uri uri, bool canGoBack)
        {
            Trace.TraceInformation("News is loaded");
        }

        public virtual void PageLoadFailed(WebConnection webConnection)
        {
            Trace.TraceInformation($"News is not loaded: {webConnection}");
        }

        public BrowserControlOptions BrowserOptions { get; protected set; }

        public ContentProvider UrlProvider { get; private set; }

        public bool IsToolBarVisible
        {
            get
            {
                // Hidden for security news and when no article is set.
                if(NewsItem == null || NewsItem.IsSecurityNewsItem)
                    return false;

                // CurrentNewsNumber is GetIndex + 1, so 0 means GetIndex returned -1; for example,
                // with 3 news at position 2 the toolbar shows.
                return _newsProvider.NewsCount > 1 && CurrentNewsNumber > 0;
            }
        }

        public int NewsCount => _newsProvider.NewsCount;

        public bool IsNavigationButtonVisible => _newsProvider.NewsCount > 1;

        public int CurrentNewsNumber { get; private set; }

        public RelayCommand NextArticleCommand { get; }

        public RelayCommand PreviousArticleCommand { get; }

        public WarmupAwaiter GetAwaiter() => _warmupAwaiter;

        public bool HandleWaitTimeout() => false;

        public string ContentId => NewsItem.ContentId;

        protected GenericNewsItem NewsItem { get; private set; }

        private void SendIpmActionEvent(object sender, UrlOpenedEventArgs eventArgs)
        {
            // Tags the event the same way as the shown event: the view model, plus Security for
            // security news.
            var @event = _uiEventFactory.CreateIpmActionEvent(eventArgs.OpenedUrl, this, builder => { CreateNewsTypeTechnicalId(builder); });
            _uiEventSender.Send(@event);
        }

        private void OnArticlesChanged(object sender, EventArgs args)
        {
            // Posted to the UI thread because UpdateAll raises binding and command notifications.
            Executers.ExecuteInUiThreadAsync(() =>
            {
                // Only the position is recomputed; the shown article stays the same even if the
                // list has shifted.
                CurrentNewsNumber = _newsProvider.GetIndex(NewsItem) + 1;
                Trace.TraceWarning($"News changed. Current={CurrentNewsNumber}");
                UpdateAll();
            }, DispatcherPriority.Normal);
        }

        private void UpdateArticle(GenericNewsItem news, bool isAutoOpen = false)
        {
            NewsItem = news;
            // A new ContentProvider per article; UpdateAll's notification lets the view pick up
            // the new source.
            UrlProvider = new ContentProvider(NewsItem.ContentUri);

            // NewsItem is assigned first because AddIpmContentToScenario and the lines below read
            // the property, not the parameter.
            AddIpmContentToScenario(NewsItem);
            CurrentNewsNumber = _newsProvider.GetIndex(NewsItem) + 1;
            _commandProvider.ContentId = NewsItem.ContentId;
            _commandProvider.PurchaseScenario = _purchaseScenarioHolder.CurrentScenario.InitializeCustomTracking();

            _newsProvider.MarkAsRead(NewsItem);
            Trace.TraceInformation($"Showing news #{CurrentNewsNumber}: {NewsItem.ContentUri}, total news: {_newsProvider.NewsItems.Count}");
            UpdateAll();

            // ContentId must parse as a GUID; Guid.Parse throws otherwise, after the article has
            // already been marked read and bindings refreshed.
            if(isAutoOpen)
                SendAutoOpenNewsEvent(Guid.Parse(NewsItem.ContentId));

            SendNewsShownStatistics(Guid.Parse(NewsItem.ContentId));
        }

        private void UpdateAll()
        {
            // An empty property name tells WPF that every property changed, which covers computed
            // ones such as IsToolBarVisible and NewsCount.
            RaisePropertyChanged(string.Empty);
            NextArticleCommand.RaiseCanExecuteChanged();
            PreviousArticleCommand.RaiseCanExecuteChanged();
        }

        private void AddIpmContentToScenario(GenericNewsItem newsItem)
        {
            PurchaseScenario currentScenario = _purchaseScenarioHolder.CurrentScenario;
            // The content type registered with the scenario follows the article kind: SecurityNews
            // for security news, NewsItem otherwise.
            if(newsItem.IsSecurityNewsItem)
                currentScenario.AddIpmContent<SecurityNews>(NewsItem.ContentId, false);
            else
                currentScenario.AddIpmContent<NewsItem>(NewsItem.ContentId, false);
        }

        private void GotoNextArticle()
        {
            Trace.TraceInformation("Look up next news");
            var newsToShow = _newsProvider.TryGetNextNews(NewsItem);
            // A null result keeps the current article; IsNotLastNews normally disables the command
            // before this can happen.
            if(newsToShow == null)
                Trace.TraceWarning("Next news is missing");
            else
                UpdateArticle(newsToShow);
        }

        private void GotoPreviousArticle()
        {
            Trace.TraceInformation("Go back to previous news");
            var newsToShow = _newsProvider.TryGetPreviousNews(NewsItem);
            if(newsToShow == null)
                Trace.TraceWarning("Previous news is missing");
            else
                UpdateArticle(newsToShow);
        }

        /// <summary>
        /// CurrentNewsNumber is 1-based: with 3 news, Previous is enabled at 2 and 3 and Next at 1
        /// and 2.
        /// </summary>
        private bool IsNotFirstNews() => CurrentNewsNumber > 1;

        private bool IsNotLastNews() => CurrentNewsNumber < _newsProvider.NewsCount;

        private void SendNewsShownStatistics(Guid contentId)
        {
            // Sent for every article shown, including when navigating with Next or Previous.
            var @event = _uiEventFactory.CreateWindowShownEvent(this, EventAction.ShowWindow, EventGroup.Customer, UiStatisticsFeature.Ipm, builder =>
            {
                CreateNewsTypeTechnicalId(builder);
            }, contentId);
            _uiEventSender.Send(@event);
        }

        private void SendAutoOpenNewsEvent(Guid contentId)
        {
            // Sent in addition to the normal shown event; only AutoOpen is appended, so an
            // auto-opened security article is not tagged Security here.
            var @event = _uiEventFactory.CreateWindowShownEvent(this, EventAction.ShowWindow, EventGroup.Customer, UiStatisticsFeature.Ipm, builder =>
            {
                builder.AppendViewModel(this);
                builder.AppendEnum(NewsType.AutoOpen);
            }, contentId);
            _uiEventSender.Send(@event);
        }

        /// <summary>
        /// Shared by the shown event and the URL action event so both carry the same technical id.
        /// </summary>
        private void CreateNewsTypeTechnicalId(TechnicalIdBuilder builder)
        {
            builder.AppendViewModel(this);
            if (NewsItem.IsSecurityNewsItem)
                builder.AppendEnum(NewsType.Security);
        }

        void IIpmActionEventModifier.ModifyIpmActionEvent(string ipmAction, UiEventBuilder builder)
        {
            // Reclassifies IPM action events from this page as Press in the Ipm group, with the
            // current article's ContentId parsed as a GUID.
            builder.SetAction(EventAction.Press)
                .SetGroup(EventGroup.Ipm)
                .SetData(new UiStatisticsIpmData { ContentID = Guid.Parse(NewsItem.ContentId) });
        }
    }
}
