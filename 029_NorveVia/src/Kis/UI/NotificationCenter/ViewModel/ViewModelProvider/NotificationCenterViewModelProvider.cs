/*
 * Supplies the three Notification Center pages (status, recommendations and news) by name, as the
 * default, or as an enumeration, and finds the open Notification Center view for scrolling. Each
 * page view model is wrapped in Lazy, so its factory runs on first access and the same instance is
 * returned from then on. Enumerating the provider creates every page that does not exist yet.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Ipm.IpmNews.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.View;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Category;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.ViewModelProvider
{
    public sealed class NotificationCenterViewModelProvider : INotificationCenterViewModelProvider, IScrollableViewProvider
    {
        private readonly Lazy<StatusNotificationsCategoryViewModel> _lazyStatusListPageViewModel;
        private readonly Lazy<RecommendationNotificationsCategoryViewModel> _lazyRecommendationsListPageViewModel;
        private readonly Lazy<NewsListPageViewModel> _lazyNewsListPageViewModel;

        private readonly VisibleViewsController _visibleViewsController;
        /// <summary>
        /// Initialized to true and never changed.
        /// </summary>
        public bool IsSelectionAvailable { get; } = true;

        public NotificationCenterViewModelProvider(Func<StatusNotificationsCategoryViewModel> statusListViewModelFactory,
            Func<RecommendationNotificationsCategoryViewModel> recommendationsListViewModelFactory,
            Func<NewsListPageViewModel> newsListPageViewModelFactory, 
            VisibleViewsController visibleViewsController)
        {
            Guard.ArgumentIsNotNull(statusListViewModelFactory, nameof(statusListViewModelFactory));
            Guard.ArgumentIsNotNull(recommendationsListViewModelFactory, nameof(recommendationsListViewModelFactory));
            Guard.ArgumentIsNotNull(newsListPageViewModelFactory, nameof(newsListPageViewModelFactory));
            Guard.ArgumentIsNotNull(visibleViewsController, nameof(visibleViewsController));

            // Lazy's default mode runs each factory at most once, even under concurrent first
            // access.
            _lazyStatusListPageViewModel = new Lazy<StatusNotificationsCategoryViewModel>(statusListViewModelFactory);
            _lazyRecommendationsListPageViewModel = new Lazy<RecommendationNotificationsCategoryViewModel>(recommendationsListViewModelFactory);
            _lazyNewsListPageViewModel = new Lazy<NewsListPageViewModel>(newsListPageViewModelFactory);
            _visibleViewsController = visibleViewsController;
        }

        public BaseViewModel DefaultPage => StatusListPage;
        
        public StatusNotificationsCategoryViewModel StatusListPage => _lazyStatusListPageViewModel.Value;
        public RecommendationNotificationsCategoryViewModel RecommendationsListPage => _lazyRecommendationsListPageViewModel.Value;
        public NewsListPageViewModel NewsListPage => _lazyNewsListPageViewModel.Value;

        /// <summary>
        /// Matches the page view model's type name; any other string, including null, falls through
        /// to DefaultPage, the status page. Example: "NewsListPageViewModel" returns the news page.
        /// </summary>
        public BaseViewModel GetView(string name)
        {
            return name switch
            {
                nameof(NewsListPageViewModel) => NewsListPage,
                nameof(RecommendationNotificationsCategoryViewModel) => RecommendationsListPage,
                nameof(StatusNotificationsCategoryViewModel) => StatusListPage,
                _ => DefaultPage
            };
        }

        public IScrollableToGroup GetScrollableView()
        {
            // Looks up the active view by the full type name of the NotificationCenter view; the
            // as cast yields null if the returned object is null or does not implement
            // IScrollableToGroup, so callers must handle null.
            return _visibleViewsController.TryFindActiveView(typeof(NorveVia.Kis.UI.NotificationCenter.View.NotificationCenter).FullName) as IScrollableToGroup;
        }

        public IEnumerator<BaseViewModel> GetEnumerator()
        {
            // A new list is built per call in the fixed order status, recommendations, news;
            // reading the three properties forces each lazy page to be created.
            List<BaseViewModel> baseViewModels = new List<BaseViewModel>
            {
                StatusListPage,
                RecommendationsListPage,
                NewsListPage,
            };
            
            return baseViewModels.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
