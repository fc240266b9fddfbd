/*
 * Builds a per-user application usage report for a chosen time range. The constructor registers
 * OnUpdateStatistics as the statistics callback and then passes the initial time range and user id
 * to the statistics object through OnTimeRangeChanged, and every later range change reconfigures
 * that same object. When statistics arrive, a background task loads blocked applications, sorts
 * and categorizes used ones, and splits them into top and remaining lists. It then publishes all
 * results on the UI thread in one step. Navigating to the view starts automatic updates, and
 * navigating away stops them, flushes tree preferences and closes the reset warning.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Applications
{
    public sealed class ApplicationsUsageReportViewModel : TimeRangeReportViewModel, INavigationAware
    {
        /// <summary>
        /// Several dependencies arrive as factories. The data provider factory is wrapped in Lazy,
        /// so the provider is only created when the first statistics update reads it on a
        /// background thread. The user id is read once here, and every query, configuration and
        /// command of this instance uses that same id.
        /// </summary>
        public ApplicationsUsageReportViewModel(
            ParentalControlReportStatistics                parentalControlReportStatistics,
            Func<ApplicationsUsageDataProvider>            applicationsUsageDataProvider,
            Func<ApplicationSettingsController>            applicationSettingsController,
            ResetingOfUsageStatisticsWarningViewModel      resetingOfUsageStatisticsWarning,
            IUserIdRetriever                               userIdRetriever,
            AccountInfoProvider                            accountInfoProvider,
            Func<UserPreferences>                          userPreferences,
            Func<ViewNavigator>                            viewLauncher) : base(null)
        {
            Guard.ArgumentIsNotNull(parentalControlReportStatistics, null, nameof(parentalControlReportStatistics));
            Guard.ArgumentIsNotNull(userIdRetriever, null, nameof(userIdRetriever));
            Guard.ArgumentIsNotNull(applicationsUsageDataProvider, null, nameof(applicationsUsageDataProvider));
            Guard.ArgumentIsNotNull(resetingOfUsageStatisticsWarning, null, nameof(resetingOfUsageStatisticsWarning));
            Guard.ArgumentIsNotNull(accountInfoProvider, null, nameof(accountInfoProvider));
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(applicationSettingsController, null, nameof(applicationSettingsController));

            _parentalControlReportStatistics = parentalControlReportStatistics;
            _applicationsUsageDataProvider = new Lazy<ApplicationsUsageDataProvider>(applicationsUsageDataProvider);
            _userId = userIdRetriever.GetUserId();

            AccountInfo = accountInfoProvider.GetAccountInfo(_userId);
            ResetingOfUsageStatisticsWarning = resetingOfUsageStatisticsWarning;

            _applicationUsageTreeDataProvider = new ApplicationUsageTreeDataProvider(_userId, applicationSettingsController);
            ApplicationUsageTreeModel = new ApplicationUsageTreeModel(userPreferences);

            // The callback is registered before OnTimeRangeChanged sets the first configuration at
            // the end of this constructor.
            _parentalControlReportStatistics.SetCallback<ApplicationControlStatistics>(OnUpdateStatistics);

            ShowSettings = new DelegateCommand(() =>
                viewLauncher().ShowParentalControlSettingsForUser(SettingsTabId.Preferences, _userId));
            // The command parameter is the clicked ApplicationUsageItem. Its Id, filled in by
            // ConvertStatistics or ConvertBlocked, selects the application whose rules are opened.
            ShowApplicationSettings = new DelegateCommand<ApplicationUsageItem>(item =>
                viewLauncher().TryShowApplicationRulesEdit(item.Id));

            OnTimeRangeChanged();
        }

        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation request to the view
        /// instead of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _parentalControlReportStatistics.StartAutoUpdate();
        }

        /// <summary>
        /// Stops automatic refreshing while the view is left, persists the tree's user preferences
        /// and closes the reset-of-statistics warning.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _parentalControlReportStatistics.StopAutoUpdate();
            _applicationUsageTreeModel.FlushUserPreferences();
            ResetingOfUsageStatisticsWarning.Close();
        }

        public AccountInfo AccountInfo { get; private set; }

        public ApplicationUsageTreeModel ApplicationUsageTreeModel
        {
            get { return _applicationUsageTreeModel; }
            private set
            {
                _applicationUsageTreeModel = value;
                RaisePropertyChanged(nameof(ApplicationUsageTreeModel));
            }
        }

        public ObservableCollection<ApplicationUsageItem> TopUsedApplications
        {
            get { return _topUsedApplications; }
            private set
            {
                _topUsedApplications = value;
                RaisePropertyChanged(nameof(TopUsedApplications));
                // Each availability flag is computed from its collection, so it needs its own
                // notification whenever the collection instance is replaced. The same holds for
                // the two setters below.
                RaisePropertyChanged(nameof(IsTopUsedApplicationsAvailable));
            }
        }

        public bool IsTopUsedApplicationsAvailable => TopUsedApplications.Any();

        public ObservableCollection<ApplicationUsageItem> TopBlockedApplications
        {
            get { return _topBlockedApplications; }
            private set
            {
                _topBlockedApplications = value;
                RaisePropertyChanged(nameof(TopBlockedApplications));
                RaisePropertyChanged(nameof(IsTopBlockedApplicationsAvailable));
            }
        }

        public bool IsTopBlockedApplicationsAvailable => TopBlockedApplications.Any();

        public ObservableCollection<ApplicationUsageItem> OtherBlockedApplications
        {
            get { return _otherBlockedApplications; }
            private set
            {
                _otherBlockedApplications = value;
                RaisePropertyChanged(nameof(OtherBlockedApplications));
                RaisePropertyChanged(nameof(IsOtherBlockedApplicationsAvailable));
            }
        }

        public bool IsOtherBlockedApplicationsAvailable => OtherBlockedApplications.Any();

        public ResetingOfUsageStatisticsWarningViewModel ResetingOfUsageStatisticsWarning { get; private set; }

        public ICommand ShowApplicationSettings { get; private set; }

        public ICommand ShowSettings { get; private set; }

        /// <summary>
        /// Clears the loaded flag and hands the new start date, end date and user id to the
        /// statistics object. Fresh results come back through OnUpdateStatistics, which sets the
        /// flag again.
        /// </summary>
        protected override void OnTimeRangeChanged()
        {
            IsDataLoaded = false;
            _parentalControlReportStatistics.SetConfiguration(new PerUserStatisticsObtainingConfiguration(TimeRange.StartDate, TimeRange.EndDate, _userId));
        }

        private void OnUpdateStatistics(ApplicationControlStatistics applicationControlStatistics)
        {
            // The range is captured on the calling thread, so the background query for blocked
            // applications uses the range that was current when these statistics arrived, even if
            // TimeRange changes meanwhile.
            var startDate = TimeRange.StartDate;
            var endDate = TimeRange.EndDate;
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                var blockedApplications = _applicationsUsageDataProvider.Value
                    .GetBlockedApplications(startDate, endDate, _userId)
                    .Select(ConvertBlocked).ToList();

                int blockedAppCountToShow = VisibleBlockedItems;

                // Percentages are computed per application and the list is sorted highest first,
                // so the Take below yields the five most used.
                var applications = applicationControlStatistics.Applications
                    .Select(s => ConvertStatistics(s, applicationControlStatistics.Duration))
                    .OrderByDescending(usage => usage.UsagePercent)
                    .ToList();

                var categorizedApplications = _applicationUsageTreeDataProvider.CategorizeApplications(applications).ToList();

                const int visibleTopApplications = VisibleTopApplications;

                var topUsedApplications = new ObservableCollection<ApplicationUsageItem>(
                    applications.Take(visibleTopApplications));
                // For example, 7 blocked applications put 3 in the top list and 4 in the other
                // list. With 2 blocked applications, both go in the top list and the other list is
                // empty, so IsOtherBlockedApplicationsAvailable becomes false.
                var topBlockedApplications = new ObservableCollection<ApplicationUsageItem>(
                    blockedApplications.Take(blockedAppCountToShow));
                var otherBlockedApplications = new ObservableCollection<ApplicationUsageItem>(
                    blockedApplications.Skip(blockedAppCountToShow));

                // New collections are built off the UI thread and only assigned here, so bound
                // lists are replaced as whole instances rather than changed item by item.
                // IsDataLoaded is set last, after the tree has been updated.
                InUiAsync(() =>
                {
                    TopUsedApplications = topUsedApplications;
                    TopBlockedApplications = topBlockedApplications;
                    OtherBlockedApplications = otherBlockedApplications;
                    ApplicationUsageTreeModel.Update(categorizedApplications);

                    IsDataLoaded = true;
                });
            });
        }

        /// <summary>
        /// Maps a blocked-application event to a list item with UsagePercent fixed at 0. Usage is
        /// the event duration minus 1 ms, so 2 min becomes 1 min 59.999 s, and a zero duration
        /// gives -1 ms.
        /// </summary>
        private ApplicationUsageItem ConvertBlocked(ApplicationUsageEvent reportEvent)
        {
            return new ApplicationUsageItem
            {
                Id = reportEvent.Id,
                Name = reportEvent.Name,
                Icon = _createFileIcon(reportEvent.Path),
                UsagePercent = 0,
                Usage = reportEvent.Duration.Subtract(TimeSpan.FromMilliseconds(1))
            };
        }

        /// <summary>
        /// UsagePercent is this application's share of totalUsageTime: 30 min out of 2 h gives 1800
        /// × 100 / 7200 = 25. A zero or negative total yields 0 instead of dividing by zero. Usage
        /// is shortened by 1 ms as in ConvertBlocked.
        /// </summary>
        private ApplicationUsageItem ConvertStatistics(ApplicationUsageStatistics statistics, TimeSpan totalUsageTime)
        {
            return new ApplicationUsageItem
            {
                Id = (ulong)statistics.AppId,
                Name = statistics.AppName,
                Icon = _createFileIcon(statistics.AppPath),
                UsagePercent = totalUsageTime.TotalSeconds > 0
                        ? statistics.Duration.TotalSeconds * 100 / totalUsageTime.TotalSeconds
                        : 0,
                Usage = statistics.Duration.Subtract(TimeSpan.FromMilliseconds(1))
            };
        }

        private readonly ParentalControlReportStatistics _parentalControlReportStatistics;

        private readonly string _userId;

        private readonly Lazy<ApplicationsUsageDataProvider> _applicationsUsageDataProvider;

        private readonly ApplicationUsageTreeDataProvider _applicationUsageTreeDataProvider;

        private ApplicationUsageTreeModel _applicationUsageTreeModel;

        /// <summary>
        /// Number of blocked applications shown in the top list; the rest go to
        /// OtherBlockedApplications.
        /// </summary>
        private const int VisibleBlockedItems = 3;

        /// <summary>
        /// Number of the most used applications that TopUsedApplications keeps.
        /// </summary>
        private const int VisibleTopApplications = 5;

        /// <summary>
        /// These start empty so the Is...Available properties can call Any() safely before the
        /// first update.
        /// </summary>
        private ObservableCollection<ApplicationUsageItem> _topUsedApplications           = new ObservableCollection<ApplicationUsageItem>();
        private ObservableCollection<ApplicationUsageItem> _topBlockedApplications        = new ObservableCollection<ApplicationUsageItem>();
        private ObservableCollection<ApplicationUsageItem> _otherBlockedApplications      = new ObservableCollection<ApplicationUsageItem>();

        /// <summary>
        /// Each instance wraps its own extra-large icon lookup in FuncMemoizer.ConcurrentMemoize.
        /// It is called for every converted application from the background task in
        /// OnUpdateStatistics.
        /// </summary>
        private readonly Func<string, ImageSource> _createFileIcon = FuncMemoizer.ConcurrentMemoize<string, ImageSource>(path =>
            IconRetriever.GetIcon(path, NativeIconSize.ExtraLarge, false, true, true));
    }
}
