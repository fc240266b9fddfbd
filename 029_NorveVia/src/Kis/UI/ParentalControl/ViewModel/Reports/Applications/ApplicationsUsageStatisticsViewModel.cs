/*
 * Shows the current user's most used applications as a short list, with commands that open the
 * settings and the full report. Statistics arrive through OnPropertiesUpdate, which the
 * constructor registers on the statistics object handed to the base class. The list is built on a
 * background task and swapped in on the UI thread. A change of the computer-usage day limit in the
 * user preferences restarts automatic updates.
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
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Applications
{
    public sealed class ApplicationsUsageStatisticsViewModel : AutoUpdateStatisticsViewModel
    {
        public ApplicationsUsageStatisticsViewModel(
            ParentalControlReportStatisticsForToday parentalControlReportStatistics,
            IUserIdRetriever                        userIdRetriever,
            UserPreferences                         userPreferences,
            Func<ViewNavigator>                     viewLauncher) : base(parentalControlReportStatistics)
        {
            Guard.ArgumentIsNotNull(parentalControlReportStatistics, null, nameof(parentalControlReportStatistics));
            Guard.ArgumentIsNotNull(userIdRetriever, null, nameof(userIdRetriever));
            Guard.ArgumentIsNotNull(userPreferences, null, nameof(userPreferences));
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));

            _userPreferences = userPreferences;

            // The id is read once and captured by both commands, so they always target the user
            // this view model was created for.
            var currentUserId = userIdRetriever.GetUserId();
            ParentalControlReportStatistics.SetCallback<ApplicationControlStatistics>(OnPropertiesUpdate);
            Applications = new ObservableCollection<ApplicationUsageItem>();
            ShowSettingsCommand = new DelegateCommand(() => viewLauncher().ShowParentalControlSettingsForUser(SettingsTabId.Preferences, currentUserId));
            ShowReportCommand = new DelegateCommand(() => viewLauncher().ShowParentalControlApplicationUsageReportPage(currentUserId));

            SubscribeOnUserPreferencesEvents();
        }

        public ObservableCollection<ApplicationUsageItem> Applications { get; private set; }

        public bool IsApplicationsListVisible => Applications.Any();

        public ICommand ShowSettingsCommand { get; private set; }

        public ICommand ShowReportCommand { get; private set; }

        private void SubscribeOnUserPreferencesEvents()
        {
            // The handler is wrapped by WeakEventHandler.Wrap, which is also given the action that
            // unsubscribes it from ComputerUsageDayLimitChanged.
            _userPreferences.MainReport.ComputerUsageDayLimitChanged += WeakEventHandler.Wrap(new EventHandler(OnComputerUsageDayLimitChanged), eh => _userPreferences.MainReport.ComputerUsageDayLimitChanged -= eh);
        }

        private void OnComputerUsageDayLimitChanged(object sender, EventArgs e)
        {
            ParentalControlReportStatistics.StartAutoUpdate();
        }

        private void OnPropertiesUpdate(ApplicationControlStatistics applicationControlStatistics)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // The count is read inside the task, so the limit in effect when the task runs
                // applies. Take precedes Select, so icons are only fetched for applications that
                // will be shown. The order is the one the statistics supply, with no sorting here.
                int displayApplicationMaxCount = _userPreferences.MainReport.TopApplicationMaxCount;
                // UsagePercent and Usage follow the same rules as the full report: 45 min of a 3 h
                // total gives 2700 × 100 / 10800 = 25, and Usage is the duration less 1 ms.
                var applications = new ObservableCollection<ApplicationUsageItem>(
                    applicationControlStatistics.Applications
                        .Take(displayApplicationMaxCount)
                        .Select(app => new ApplicationUsageItem
                        {
                            Id = (ulong)app.AppId,
                            Name = app.AppName,
                            Icon = _createFileIcon(app.AppPath),
                            UsagePercent = applicationControlStatistics.Duration.TotalSeconds > 0
                                ? app.Duration.TotalSeconds * 100 / applicationControlStatistics.Duration.TotalSeconds
                                : 0,
                            Usage = app.Duration.Subtract(new TimeSpan(TimeSpan.FromMilliseconds(1).Ticks))
                        }));
                // Applications has no notifying setter, so both it and the derived visibility flag
                // are raised explicitly after the swap.
                InUiAsync(() =>
                {
                    Applications = applications;
                    RaisePropertyChanged(nameof(Applications));
                    RaisePropertyChanged(nameof(IsApplicationsListVisible));
                });
            });
        }

        private readonly UserPreferences _userPreferences;

        /// <summary>
        /// A separate small-icon lookup, wrapped per instance in FuncMemoizer.ConcurrentMemoize and
        /// called for each application that is shown.
        /// </summary>
        private readonly Func<string, ImageSource> _createFileIcon = FuncMemoizer.ConcurrentMemoize<string, ImageSource>(path =>
            IconRetriever.GetIcon(path, NativeIconSize.Small, false, true, true));
    }
}
