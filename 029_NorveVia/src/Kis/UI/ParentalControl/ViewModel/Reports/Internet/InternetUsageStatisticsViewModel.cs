/*
 * Drives a compact internet summary fed by the statistics source passed to its base constructor.
 * Website results become a visited-site list and a blocked count, download results update that
 * blocked count, and usage results become SpentTime. The visited-site list is built on a
 * background task and published on the UI thread, and its length comes from the user's preferences
 * at each update. A day-limit change in those preferences restarts the source's auto update.
 * VisitedSiteItem is the row type also used by the full report page.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Kis.UI.Framework;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet
{
    public sealed class InternetUsageStatisticsViewModel : AutoUpdateStatisticsViewModel
    {
        #region Constructor

        public InternetUsageStatisticsViewModel(
            ParentalControlReportStatisticsForToday parentalControlReportStatistics,
            IUserIdRetriever userIdRetriever,
            UserPreferences userPreferences,
            Func<ViewNavigator> viewLauncher)
            : base(parentalControlReportStatistics)
        {
            Guard.ArgumentIsNotNull(parentalControlReportStatistics);
            Guard.ArgumentIsNotNull(userIdRetriever);
            Guard.ArgumentIsNotNull(userPreferences);
            Guard.ArgumentIsNotNull(viewLauncher);

            _userPreferences = userPreferences;

            ParentalControlReportStatistics.SetCallback<WebsiteControlStatistics>(OnWebSiteControlStatisticsChanged);
            ParentalControlReportStatistics.SetCallback<InternetUsageStatistics>(OnInternetUsageControlStatisticsChanged);
            ParentalControlReportStatistics.SetCallback<FileDownloadStatistics>(OnFileDownloadControlStatisticsChanged);

            VisitedSites = new ObservableCollection<VisitedSiteItem>();
            // Unlike the report page, both commands ask the retriever for the user id each time
            // they run instead of caching it.
            ShowSettingsCommand = new DelegateCommand(() => viewLauncher().ShowParentalControlSettingsForUser(SettingsTabId.Internet,
                                                                                                    userIdRetriever.GetUserId()));
            ShowStatisticsCommand = new DelegateCommand(() => viewLauncher().ShowInternetUsageStatisticsForUser(userIdRetriever.GetUserId()));

            SubscribeOnUserPreferencesEvents();
        }

        private void SubscribeOnUserPreferencesEvents()
        {
            // The handler is wrapped before subscribing, and the lambda passed with it is how the
            // wrapped handler is removed from the same event.
            _userPreferences.MainReport.ComputerUsageDayLimitChanged
                += WeakEventHandler.Wrap(OnComputerUsageDayLimitChanged,
                    eh => _userPreferences.MainReport.ComputerUsageDayLimitChanged -= eh);
        }

        #endregion Constructor

        #region Events

        private void OnComputerUsageDayLimitChanged(object sender, EventArgs e)
        {
            // Restarting the auto update makes the summary refresh after the limit changes.
            ParentalControlReportStatistics.StartAutoUpdate();
        }

        #region Statistics callbacks

        private void OnWebSiteControlStatisticsChanged(WebsiteControlStatistics webSiteControlReportStatistics)
        {
            Guard.ArgumentIsNotNull(webSiteControlReportStatistics);

            Task.Factory.StartNew(() =>
            {
                // Read inside the task so each update uses the preference value current at that
                // moment; the list holds at most that many domains, and percentages use the same
                // share formula as the report page.
                var topVisitedSitesMaxCount = _userPreferences.MainReport.TopVisitedSitesMaxCount;
                var visitedSites = new ObservableCollection<VisitedSiteItem>(webSiteControlReportStatistics.Domains.Take(topVisitedSitesMaxCount)
                    .Select(domain => new VisitedSiteItem
                    {
                        Name = domain.Domain,
                        Usage = domain.VisitCount,
                        UsagePercent = webSiteControlReportStatistics.TotalCount > 0 ?
                            (domain.VisitCount * 100.0) / webSiteControlReportStatistics.TotalCount : 0,
                        Icon = WebSiteIcon.GetIcon(domain.Domain)
                    }));

                // Stored before the UI step so a download callback that runs next sums with this
                // new count.
                _blockedWebsitesCount = webSiteControlReportStatistics.TotalDeniedCount;

                InUiAsync(() =>
                {
                    VisitedSites = visitedSites;
                    // The sum is taken on the UI thread from the latest stored counts, so
                    // whichever callback ran last decides the shown total.
                    BlockedWebsites = _blockedWebsitesCount + _blockedDownloadsCount;
                    RaisePropertyChanged(nameof(VisitedSites));
                    RaisePropertyChanged(nameof(BlockedWebsites));
                    // VisitedSites has a plain auto setter that raises nothing, so the collection
                    // and the computed IsVisitedSitesList each need an explicit notification here.
                    RaisePropertyChanged(nameof(IsVisitedSitesList));
                });
            });
        }

        private void OnFileDownloadControlStatisticsChanged(FileDownloadStatistics fileDownloadStatistics)
        {
            _blockedDownloadsCount = fileDownloadStatistics.Blocked;
            InUiAsync(() =>
            {
                BlockedWebsites = _blockedWebsitesCount + _blockedDownloadsCount;
                RaisePropertyChanged(nameof(BlockedWebsites));
            });
        }

        private void OnInternetUsageControlStatisticsChanged(InternetUsageStatistics internetUsageStatistics)
        {
            Guard.ArgumentIsNotNull(internetUsageStatistics);

            // Unlike the report page, the usage time is shown unchanged, with no millisecond taken
            // off.
            SpentTime = ((UsageStatistics)internetUsageStatistics).UsageTime;
            RaisePropertyChanged(nameof(SpentTime));
        }

        #endregion

        #endregion

        #region Public properties

        public TimeSpan SpentTime { get; private set; }

        public uint BlockedWebsites { get; private set; }

        public ObservableCollection<VisitedSiteItem> VisitedSites { get; private set; }

        /// <summary>
        /// False until the first website result arrives, because the constructor starts with an
        /// empty collection.
        /// </summary>
        public bool IsVisitedSitesList
        {
            get { return VisitedSites.Any(); }
        }

        public ICommand ShowSettingsCommand { get; private set; }
        public ICommand ShowStatisticsCommand { get; private set; }
        #endregion

        private readonly UserPreferences _userPreferences;
        private uint _blockedWebsitesCount, _blockedDownloadsCount;
    }

    /// <summary>
    /// One row of a visited-site list; its properties raise no change notifications, so lists are
    /// rebuilt with new items rather than edited in place.
    /// </summary>
    public class VisitedSiteItem : BaseViewModel
    {
        public string Name { get; set; }
        public double UsagePercent { get; set; }
        public uint Usage { get; set; }
        public ImageSource Icon { get; set; }
    }
}
