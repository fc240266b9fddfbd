/*
 * Shows one news article in an embedded browser and lets the user step to the next or previous
 * item of the provider's feed. SetParameters supplies the starting item, and Activate must follow
 * it: Activate hooks the provider's Changed event and the browser's window-close event, installs
 * the go-back command on the main window's navigation controller, and loads the article. Each load
 * rebuilds the article data, its one-based position and the content provider, marks the item read,
 * refreshes bindings and command states, and reports the opening to the statistics sink.
 * Deactivate undoes the hooks and the back command.
 */
using System;
using System.Windows.Input;
using NorveVia.Ksde.UI.Ipm.Services;
using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;
using IActivationAware = NorveVia.UI.Common.IActivationAware;
using INavigationService = NorveVia.UI.Core.Navigation.INavigationService;

namespace NorveVia.Ksde.UI.Ipm.ViewModel
{
    public sealed class NewsArticleViewModel : NavigatableViewModel<NewsArticleViewModelParameters>, IActivationAware
    {
        private readonly IpmNewsProvider _ipmNewsProvider;
        private RelayCommand _goBackCommand;
        /// <summary>
        /// The item on display stays null until SetParameters runs, and every load reads it.
        /// </summary>
        private GenericNewsItem _currentNewsItem;
        private readonly ViewLauncher _viewLauncher;
        private readonly VpnUsageStatisticsSink _statisticsSink;
        private readonly NavigationController _navigationController;

        public NewsArticleViewModel(IpmCommandHandler ipmCommandHandler,
            IpmNewsProvider ipmNewsProvider,
            ViewLauncher viewLauncher,
            NavigationControllers navigationControllers,
            VpnUsageStatisticsSink statisticsSink)
            : base(CoreTraceComponents.Ipm)
        {
            Guard.ArgumentIsNotNull(ipmCommandHandler, nameof(ipmCommandHandler));
            Guard.ArgumentIsNotNull(ipmNewsProvider, nameof(ipmNewsProvider));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(navigationControllers, nameof(navigationControllers));
            Guard.ArgumentIsNotNull(statisticsSink, nameof(statisticsSink));

            _ipmNewsProvider = ipmNewsProvider;
            _viewLauncher = viewLauncher;
            _statisticsSink = statisticsSink;
            _navigationController = GetNavigationController(navigationControllers);

            // Only the IPM command handler is supplied, and every other browser service is left as
            // None.
            BrowserOptions = new BrowserControlOptions(ipmCommandHandler,
                Option<ISystemCredentialsManager>.None,
                Option<INavigationService>.None,
                Option<IPageLoadedCallback>.None,
                Option<IPageNavigationCallback>.None,
                Option<CustomScriptsExecuter>.None,
                Option<IBrowserRequestResourceHandler[]>.None);

            // The commands must exist before Activate runs: Activate hands _goBackCommand to the
            // navigation controller, and each load calls RaiseCanExecuteChanged on the two article
            // commands.
            InitializeCommands();
        }

        public DelegateCommand NextArticleCommand { get; private set; }
        public DelegateCommand PreviousArticleCommand { get; private set; }
        public ICommand GoBackCommand => _goBackCommand;

        public BrowserControlOptions BrowserOptions { get; }
        public ContentProvider UrlProvider { get; private set; }

        public IpmNewsArticle CurrentArticle
        {
            get;
            private set;
        }

        /// <summary>
        /// Needs at least two items, and a position found in the feed. GetIndex plus one gives 0
        /// when GetIndex returns -1, so this index check requires a number above zero.
        /// </summary>
        public bool CanNavigateNews => NewsCount > 1 && (CurrentNewsNumber > 0);
        public int NewsCount => _ipmNewsProvider.NewsCount;
        /// <summary>
        /// This is a one-based position. The item at index 2 of a five-item feed gives 3, so both
        /// IsNotFirstNews (3 &gt; 1) and IsNotLastNews (3 &lt; 5) hold.
        /// </summary>
        public int CurrentNewsNumber { get; private set; }

        public void Activate()
        {
            _ipmNewsProvider.Changed += OnArticlesChanged;
            BrowserOptions.CommandHandler.WindowClosed += OnWindowCloseRequested;
            // While this view is active, the controller's back action returns to the news list;
            // Deactivate removes the same instance.
            _navigationController.SetCustomBackCommand(_goBackCommand);
            UpdateArticle();
        }

        public void Deactivate()
        {
            _ipmNewsProvider.Changed -= OnArticlesChanged;
            BrowserOptions.CommandHandler.WindowClosed -= OnWindowCloseRequested;
            _navigationController.RemoveCustomCommand(_goBackCommand);
        }

        /// <summary>
        /// This only stores the item; nothing is shown until Activate calls UpdateArticle.
        /// </summary>
        public override void SetParameters(NewsArticleViewModelParameters parameter) => _currentNewsItem = parameter.NewsItem;

        /// <summary>
        /// Recomputes only the current item's position in the updated feed. The article, content
        /// and read state stay as they were, and no statistics are sent.
        /// </summary>
        private void OnArticlesChanged(object sender, EventArgs args)
        {
            CurrentNewsNumber = _ipmNewsProvider.GetIndex(_currentNewsItem) + 1;

            Tracer.TraceWarning($"News changed. Current={CurrentNewsNumber}");
            UpdateAll();
        }

        private void UpdateArticle()
        {
            CurrentArticle = IpmNewsArticle.CreateNewsArticle(_currentNewsItem);
            CurrentNewsNumber = _ipmNewsProvider.GetIndex(_currentNewsItem) + 1;
            // A new ContentProvider is created on each load, so a binding to UrlProvider receives
            // a different instance whenever the item changes.
            UrlProvider = new ContentProvider(_currentNewsItem.ContentUri);

            _ipmNewsProvider.MarkAsRead(_currentNewsItem);

            Tracer.TraceInformation($"Showing news number {CurrentNewsNumber}: {_currentNewsItem.ContentUri}");

            // Notifications are raised only after all fields are set, so they report the new
            // article, position and URL together.
            UpdateAll();

            _statisticsSink.NewsOpened(_currentNewsItem.ContentId);
        }

        private void UpdateAll()
        {
            RaiseAllPropertiesChanged();

            // The article commands are asked to re-query CanExecute as well, since their
            // predicates read CurrentNewsNumber.
            NextArticleCommand.RaiseCanExecuteChanged();
            PreviousArticleCommand.RaiseCanExecuteChanged();
        }

        private void GotoNextArticle()
        {
            Tracer.TraceInformation("Go to next article");
            // Takes whatever item the provider returns and reloads it, which also marks it read
            // and sends a statistics event. The IsNotLastNews predicate keeps this command
            // disabled on the last item.
            _currentNewsItem = _ipmNewsProvider.TryGetNextNews(_currentNewsItem);
            UpdateArticle();
        }

        private void GotoPreviousArticle()
        {
            Tracer.TraceInformation("Go to previous article");
            _currentNewsItem = _ipmNewsProvider.TryGetPreviousNews(_currentNewsItem);
            UpdateArticle();
        }

        private void InitializeCommands()
        {
            _goBackCommand = new RelayCommand(_viewLauncher.ShowNewsList);
            NextArticleCommand = new DelegateCommand(GotoNextArticle, IsNotLastNews);
            PreviousArticleCommand = new DelegateCommand(GotoPreviousArticle, IsNotFirstNews);
        }

        private void OnWindowCloseRequested(object sender, EventArgs args)
        {
            // A window-close request from the browser's command handler leads to the main window
            // rather than back to the news list.
            _viewLauncher.ShowMainWindow();
        }

        private bool IsNotFirstNews() => CurrentNewsNumber > 1;
        private bool IsNotLastNews() => CurrentNewsNumber < _ipmNewsProvider.NewsCount;

        private NavigationController GetNavigationController(NavigationControllers navigationControllers)
        {
            // Looks up the controller registered as "MainWindow"; the assertion guards the Value
            // access that follows.
            var navigationController = navigationControllers.GetController("MainWindow");
            Guard.Assert(navigationController.HasValue, "Cant find navigation controller for region", nameof(navigationController.HasValue));

            return navigationController.Value;
        }
    }
}
