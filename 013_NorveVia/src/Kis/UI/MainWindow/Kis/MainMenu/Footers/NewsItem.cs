/*
 * Footer menu item for news. It is visible only while the news provider has at least one item,
 * enabled only while both the base rule and navigation allow it, and exposes unread and total
 * counts for the view. Activate subscribes to the provider's change and read-state events plus
 * navigation changes, then syncs visibility and the unread badge once; Deactivate removes the same
 * handlers. Pressing it opens the news list with a purchase scenario.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Shared;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;
using System;

namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu.Footers
{
    [UiEventStatistics(Send = Send.Press, StatisticsFeature = UiStatisticsFeature.NextToDashboard)]
    public sealed class NewsItem : NavigationItemBase
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("NewsController");
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly IpmNewsProvider _newsProvider;
        private readonly IMainWindowNavigationController _navigationController;

        public NewsItem(MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
            IShellMainWindowNavigationController viewNavigator,
            PurchaseScenarioHolder purchaseScenarioHolder,
            IMainWindowNavigationController navigationController,
            IpmNewsProvider newsProvider,
            IRegionManager regionManager)
            : base(mainWindowNavigationBlocking, viewNavigator, regionManager)
        {
            Guard.ArgumentIsNotNull(purchaseScenarioHolder);
            Guard.ArgumentIsNotNull(newsProvider);
            Guard.ArgumentIsNotNull(navigationController);

            _purchaseScenarioHolder = purchaseScenarioHolder;
            _navigationController = navigationController;
            _newsProvider = newsProvider;
        }

        public override void Activate()
        {
            base.Activate();
            _navigationController.IsNavigationEnabledChanged += OnIsNavigationEnabledChanged;
            _newsProvider.Changed += OnNewsProviderChanged;
            // Both provider events share one handler, since either can change the counts and the
            // unread flag.
            _newsProvider.ReadStateChanged += OnNewsProviderChanged;
            // Initial sync, since no provider event may arrive until something changes.
            UpdateVisibility();
            CheckForUnreadNews();
        }

        public override void Deactivate()
        {
            _navigationController.IsNavigationEnabledChanged -= OnIsNavigationEnabledChanged;
            _newsProvider.Changed -= OnNewsProviderChanged;
            _newsProvider.ReadStateChanged -= OnNewsProviderChanged;
            base.Deactivate();
        }

        /// <summary>
        /// The count properties read through to the provider on each get, and bindings only refresh
        /// them when OnNewsProviderChanged raises their change notifications.
        /// </summary>
        public int UnreadNewsCount => _newsProvider.UnreadNewsCount;

        public int AllNewsCount => _newsProvider.NewsCount;

        public bool HasNews => _newsProvider.NewsCount > 0;

        public bool ShouldShowNotificationAboutUnreadNews => _newsProvider.HasUnreadNews;

        /// <summary>
        /// Disabled whenever navigation is disabled, even if the base would allow it.
        /// </summary>
        protected override bool GetEnabliness() => base.GetEnabliness() && _navigationController.IsNavigationEnabled;

        protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
        {
            // A new scenario tagged NewsFromMainWindow is created on each press and passed to the
            // news list.
            PurchaseScenario purchaseScenario = _purchaseScenarioHolder.CreateScenario("NewsFromMainWindow");
            viewNavigator.ShowNewsList(purchaseScenario);
        }

        private void OnNewsProviderChanged(object sender, EventArgs e)
        {
            Trace.TraceInformation("News count changed");
            // Marshalled synchronously to the UI thread, so bindings are notified there whatever
            // thread raised the provider event. The nested InUiSync calls below run in that same
            // context.
            Executers.InUiSync(() =>
            {
                RaisePropertyChanged(nameof(UnreadNewsCount));
                RaisePropertyChanged(nameof(AllNewsCount));
                RaisePropertyChanged(nameof(HasNews));
                UpdateVisibility();
                CheckForUnreadNews();
            });
        }

        private void CheckForUnreadNews()
        {
            Executers.InUiSync(() => RaisePropertyChanged(nameof(ShouldShowNotificationAboutUnreadNews)));
        }

        private void UpdateVisibility()
        {
            // Example: a NewsCount of 0 hides the item, and the first news item makes HasNews true
            // and shows it.
            Executers.InUiSync(() => IsVisible = HasNews);
        }

        /// <summary>
        /// Only enablement depends on navigation, so visibility is left alone here.
        /// </summary>
        private void OnIsNavigationEnabledChanged(object sender, EventArgs e) => UpdateEnabliness();
    }
}
