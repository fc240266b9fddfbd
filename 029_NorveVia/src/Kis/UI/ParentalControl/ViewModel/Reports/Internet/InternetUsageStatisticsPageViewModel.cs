/*
 * Backs a per-user internet report page for a selected time range. The constructor registers three
 * typed callbacks on a statistics source and gives it a start date, end date and user id, and each
 * callback then refreshes part of the page. Website statistics start two background jobs: one
 * builds the visited-site list and one updates sixteen category items. The nested loading state
 * tracks both jobs, so IsDataLoaded turns true only after both finish. Blocked websites and
 * blocked downloads arrive from separate callbacks and are summed again whenever either changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Common;
using NorveVia.Kis.UI.Framework;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;
using NorveVia.UI.ComponentModel;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet
{
    /// <summary>
    /// Passes null to the base constructor and reports on the inherited TimeRange, overriding
    /// OnTimeRangeChanged to reconfigure the statistics source whenever that range changes.
    /// </summary>
    public sealed class InternetUsageStatisticsPageViewModel : TimeRangeReportViewModel, INavigationAware
    {
        #region Constructor

        public InternetUsageStatisticsPageViewModel(ParentalControlReportStatistics statistics,
                                                    ResetingOfUsageStatisticsWarningViewModel resetingOfUsageStatisticsWarning,
                                                    IUserIdRetriever userIdRetriever,
                                                    AccountInfoProvider accountInfoProvider,
                                                    Func<ViewNavigator> viewLauncher)
            : base(null)
        {
            Guard.ArgumentIsNotNull(statistics);
            Guard.ArgumentIsNotNull(userIdRetriever);
            Guard.ArgumentIsNotNull(accountInfoProvider);
            Guard.ArgumentIsNotNull(resetingOfUsageStatisticsWarning);
            Guard.ArgumentIsNotNull(viewLauncher);

            // The user id is read once here and reused by both commands and every configuration,
            // so the page stays bound to one user for its lifetime.
            _userId = userIdRetriever.GetUserId();
            AccountInfo = accountInfoProvider.GetAccountInfo(_userId);
            ResetingOfUsageStatisticsWarning = resetingOfUsageStatisticsWarning;

            // Each item is stored in its named property for binding and also collected into
            // _categories, so one loop can update all sixteen; a new category needs both a
            // property and an entry here, or UpdateWebSiteCategoryStatistics will never update it.
            _categories = new List<WebsiteCategoryStatItem>
            {
                PornographyCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.Pornography),
                SexualityCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.Sex),
                SexuallyExplicitCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.ExtremeSex),
                DrugsCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.Drugs),
                ViolenceCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.Violence),
                WeaponCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.Weapons),
                GamblingCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.Gambling),
                ExplicitLanguageCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.ExplicitLanguage),
                GamesCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.Games),
                InternetMediaCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.InternetMedia),
                NewsCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.News),
                JobCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.Job),
                AnonymousProxyCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.AnonymousProxy),
                ECommerceCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.ECommerce),
                IllegalSoftwareCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.IllegalSoftware),
                ReligionsCategory = new WebsiteCategoryStatItem(UIWebsitesCategory.Religions)
            };

            // Created before the callbacks are registered, because
            // OnWebSiteControlStatisticsChanged reaches it through both update methods.
            _loadingState = new DataLoadingState(() => IsDataLoaded = true);
            _statistics = statistics;
            // One callback per statistics type, matched by the generic argument; each handler
            // below takes exactly that type.
            _statistics.SetCallback<WebsiteControlStatistics>(OnWebSiteControlStatisticsChanged);
            _statistics.SetCallback<InternetUsageStatistics>(OnInternetUsageControlStatisticsChanged);
            _statistics.SetCallback<FileDownloadStatistics>(OnFileDownloadControlStatisticsChanged);

            // The navigator is resolved through the factory only when a command runs; this one
            // passes TimeRange as it is at that moment, so the blocked list opens for whatever
            // range is selected then.
            ShowBlockedWebsitesAndDownloadsCommand = new DelegateCommand(() => viewLauncher().ShowBlockedWebsitesAndDownloads(_userId,
                                                                                                                              TimeRange));
            ShowSettings = new DelegateCommand(() => viewLauncher().ShowParentalControlSettingsForUser(SettingsTabId.WebSiteControl,
                                                                                                       _userId));
            // Gives the source its initial range; this must come after _statistics is assigned,
            // because OnTimeRangeChanged calls it.
            OnTimeRangeChanged();
        }

        #endregion

        #region INavigationAware

        /// <inheritdoc />
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Statistics refresh only while the page is shown; OnNavigatedFrom undoes this.
            _statistics.StartAutoUpdate();
        }

        /// <inheritdoc />
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _statistics.StopAutoUpdate();
            // Leaving the page also closes the reset warning that belongs to it.
            ResetingOfUsageStatisticsWarning.Close();
        }

        /// <inheritdoc />
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this instance for every navigation request to the
            // view instead of creating a new one.
            return true;
        }

        #endregion

        #region Events

        #region Statistics callbacks

        private void OnWebSiteControlStatisticsChanged(WebsiteControlStatistics websiteControlStatistics)
        {
            // Both calls clear their loading flag synchronously before starting background work,
            // so a flag left true by a previous update cannot make the loading state report
            // readiness early.
            UpdateVisitedSites(websiteControlStatistics);
            UpdateWebSiteCategoryStatistics(websiteControlStatistics);

            // The two blocked counts are kept separately because they come from different
            // callbacks; either callback recomputes the shared total.
            _blockedWebsitesCount = websiteControlStatistics.TotalDeniedCount;
            UpdateBlockedWebsitesAndDownloadsCount();
        }

        private void OnInternetUsageControlStatisticsChanged(InternetUsageStatistics internetUsageStatistics)
        {
            UpdateTotalTimeSpent(internetUsageStatistics);
        }

        private void OnFileDownloadControlStatisticsChanged(FileDownloadStatistics fileDownloadStatistics)
        {
            _blockedDownloadsCount = fileDownloadStatistics.Blocked;
            UpdateBlockedWebsitesAndDownloadsCount();
        }

        #endregion

        #endregion

        #region Public properties

        public AccountInfo AccountInfo { get; private set; }
        
        public long BlockedWebsitesAndDownloadsCount { get; set; }

        public TimeSpan TotalTimeSpent { get; private set; }

        /// <summary>
        /// The setter also notifies IsVisitedSiteListEmpty, because that property is computed from
        /// this collection.
        /// </summary>
        public ObservableCollection<VisitedSiteItem> VisitedSites
        {
            get => _visitedSites;
            private set
            {
                _visitedSites = value;
                RaisePropertyChanged(nameof(VisitedSites));
                RaisePropertyChanged(nameof(IsVisitedSiteListEmpty));
            }
        }

        /// <summary>
        /// True before any statistics arrive, because the backing field starts as an empty
        /// collection.
        /// </summary>
        public bool IsVisitedSiteListEmpty => !VisitedSites.Any();

        /// <summary>
        /// Only the constructor sets these, so updates reach the view through the items themselves
        /// and the notification raised in UpdateWebSiteCategoryStatistics.
        /// </summary>
        public WebsiteCategoryStatItem PornographyCategory { get; private set; }
        public WebsiteCategoryStatItem SexualityCategory { get; private set; }
        public WebsiteCategoryStatItem SexuallyExplicitCategory { get; private set; }
        public WebsiteCategoryStatItem DrugsCategory { get; private set; }
        public WebsiteCategoryStatItem ViolenceCategory { get; private set; }
        public WebsiteCategoryStatItem WeaponCategory { get; private set; }
        public WebsiteCategoryStatItem GamblingCategory { get; private set; }
        public WebsiteCategoryStatItem ExplicitLanguageCategory { get; private set; }
        public WebsiteCategoryStatItem InternetMediaCategory { get; private set; }
        public WebsiteCategoryStatItem NewsCategory { get; private set; }
        public WebsiteCategoryStatItem JobCategory { get; private set; }
        public WebsiteCategoryStatItem GamesCategory { get; private set; }
        public WebsiteCategoryStatItem AnonymousProxyCategory { get; private set; }
        public WebsiteCategoryStatItem ECommerceCategory { get; private set; }
        public WebsiteCategoryStatItem IllegalSoftwareCategory { get; private set; }
        public WebsiteCategoryStatItem ReligionsCategory { get; private set; }

        public ResetingOfUsageStatisticsWarningViewModel ResetingOfUsageStatisticsWarning { get; private set; }

        public ICommand ShowSettings { get; private set; }

        public ICommand ShowBlockedWebsitesAndDownloadsCommand { get; private set; }

        #endregion

        #region Private methods

        /// <summary>
        /// Marks the page as loading and gives the source a new start date, end date and user id;
        /// IsDataLoaded becomes true again only after a website callback's two background jobs both
        /// complete.
        /// </summary>
        protected override void OnTimeRangeChanged()
        {
            IsDataLoaded = false;

            _statistics.SetConfiguration(
                new PerUserStatisticsObtainingConfiguration(TimeRange.StartDate, TimeRange.EndDate, _userId));
        }

        private void UpdateVisitedSites(WebsiteControlStatistics webSiteControlReportStatistics)
        {
            // Clearing the flag first means the loading state cannot report readiness until this
            // job's UI step has run.
            _loadingState.IsVisitedSitesLoaded = false;
            Task.Factory.StartNew(() =>
            {
                // Takes the first five domains in the order Domains yields them; each percentage
                // is that domain's share of all visits, e.g. 30 visits out of 120 gives 25.0, and
                // a zero total gives 0 instead of dividing by zero.
                var visitedSites =
                    new ObservableCollection<VisitedSiteItem>(
                        webSiteControlReportStatistics.Domains.Take(5)
                            .Select(domain => new VisitedSiteItem
                            {
                                Name = domain.Domain,
                                Usage = domain.VisitCount,
                                UsagePercent = webSiteControlReportStatistics.TotalCount > 0 ?
                                    (domain.VisitCount * 100.0) / webSiteControlReportStatistics.TotalCount :
                                    0,
                                Icon = WebSiteIcon.GetIcon(domain.Domain)
                            }));

                // The collection swap and the flag change run on the UI thread, so bindings never
                // see the collection replaced from the background task.
                InUiAsync(() =>
                {
                    VisitedSites = visitedSites;
                    RaisePropertyChanged(nameof(VisitedSites));
                    RaisePropertyChanged(nameof(IsVisitedSiteListEmpty));
                    _loadingState.IsVisitedSitesLoaded = true;
                });
            });
        }

        private void UpdateWebSiteCategoryStatistics(WebsiteControlStatistics webSiteControlReportStatistics)
        {
            _loadingState.IsCategoriesLoaded = false;
            Task.Factory.StartNew(() =>
            {
                // Each item recalculates itself from the same statistics object on the background
                // thread.
                foreach (var category in _categories)
                    category.OnStatisticsChanged(webSiteControlReportStatistics);

                InUiAsync(() =>
                {
                    // The category properties keep the same instances and raise nothing
                    // themselves, so this broad notification is what prompts bindings to read them
                    // again.
                    RaiseAllPropertiesChanged();
                    _loadingState.IsCategoriesLoaded = true;
                });
            });
        }

        private void UpdateTotalTimeSpent(InternetUsageStatistics internetUsageControlReportStatistics)
        {
            // The usage time is read through a cast to UsageStatistics and shortened by one
            // millisecond, e.g. 2 hours becomes 1:59:59.999; a zero usage time gives minus one
            // millisecond.
            TotalTimeSpent = ((UsageStatistics)internetUsageControlReportStatistics).UsageTime.Subtract(TimeSpan.FromMilliseconds(1));
            RaisePropertyChanged(nameof(TotalTimeSpent));
        }

        private void UpdateBlockedWebsitesAndDownloadsCount()
        {
            // The uint counts are added as long so the total does not wrap, e.g. 4,000,000,000
            // blocked websites plus 500,000,000 blocked downloads give 4,500,000,000, above the
            // uint maximum of 4,294,967,295.
            BlockedWebsitesAndDownloadsCount = _blockedWebsitesCount + (long)_blockedDownloadsCount;
            RaisePropertyChanged(nameof(BlockedWebsitesAndDownloadsCount));
        }

        #endregion

        #region DataLoadingState private class

        /// <summary>
        /// Tracks the two background jobs started for website statistics and calls the supplied
        /// action when both flags are true; it never reports the reverse, so clearing IsDataLoaded
        /// is left to OnTimeRangeChanged.
        /// </summary>
        private class DataLoadingState
        {
            public DataLoadingState(Action notifyDataReady)
            {
                Guard.ArgumentIsNotNull(notifyDataReady);

                _notifyDataReady = notifyDataReady;
            }

            public bool IsVisitedSitesLoaded
            {
                get => _isVisitedSitesLoaded;
                set
                {
                    _isVisitedSitesLoaded = value;
                    CheckDataIsReady();
                }
            }

            public bool IsCategoriesLoaded
            {
                get => _isCategoriesLoaded;
                set
                {
                    _isCategoriesLoaded = value;
                    CheckDataIsReady();
                }
            }

            private void CheckDataIsReady()
            {
                // Fires once per round, when whichever job finishes second sets its flag; the job
                // that finishes first still sees the other flag false.
                if (IsVisitedSitesLoaded && IsCategoriesLoaded)
                    _notifyDataReady();
            }

            private bool _isVisitedSitesLoaded;
            private bool _isCategoriesLoaded;
            private readonly Action _notifyDataReady;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Starts empty rather than null so IsVisitedSiteListEmpty can be read before the first
        /// update.
        /// </summary>
        private ObservableCollection<VisitedSiteItem> _visitedSites = new ObservableCollection<VisitedSiteItem>();
        private readonly ParentalControlReportStatistics _statistics;
        private readonly string _userId;
        private readonly List<WebsiteCategoryStatItem> _categories;
        /// <summary>
        /// Latest value from each callback, kept so either one can recompute the sum with the
        /// other's most recent count; both start at zero.
        /// </summary>
        private uint _blockedWebsitesCount, _blockedDownloadsCount;
        private readonly DataLoadingState _loadingState;

        #endregion
    }
}
