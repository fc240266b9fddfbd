/*
 * Edits a working copy of one application's restriction: separate daily time limits for working
 * days and weekend days, plus a recurring outage that blocks the application every day of the
 * week. Each getter reads one representative day (Monday or Saturday), while each setter writes
 * every day in its group. Zero-valued settings are replaced with defaults, and nothing reaches the
 * application until Commit runs SaveChanges. Activate and Deactivate start and stop a statistics
 * provider whose callback publishes the application's start count and usage back on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.UserControls.WeekScheduleControl;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Common;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    public class ApplicationRestrictionViewModel : BaseViewModel, IActivationAware
    {
        private readonly string _userId;
        private bool _closeRequested;
        private readonly ParentalControlReportStatistics _statisticsProvider;
        private readonly ApplicationItem _application;
        /// <summary>
        /// Icons are looked up by executable path at large size, through
        /// FuncMemoizer.ConcurrentMemoize wrapping IconRetriever.GetIcon.
        /// </summary>
        private readonly Func<string, ImageSource> _createFileIcon = FuncMemoizer.ConcurrentMemoize((string path) => IconRetriever.GetIcon(path, NativeIconSize.Large));

        /// <summary>
        /// SetDefaults applies these three values to any setting whose representative day holds
        /// zero.
        /// </summary>
        private static readonly TimeSpan DailyLimitDefaultValue = TimeSpan.FromHours(2);
        private static readonly TimeSpan OutageRegularityDefaultValue = TimeSpan.FromHours(1);
        private static readonly TimeSpan OutageDurationDefaultValue = TimeSpan.FromMinutes(15);

        /// <summary>
        /// The three static lists are shared by all instances, so the constructor copies them into
        /// per-instance ObservableCollections before any binding sees them.
        /// </summary>
        private static readonly List<TimeSpan> _dailyLimitList = new List<TimeSpan>(DayTimeSpaceExtensions.CreateTimeSpanEnumerable(
            TimeSpan.FromHours(1), // start from one hour
            TimeSpan.FromHours(1), // step is one hour
            23));

        private static readonly List<TimeSpan> _outageList = new List<TimeSpan>(DayTimeSpaceExtensions.CreateTimeSpanEnumerable(
            TimeSpan.FromMinutes(15), // start from 15 minutes
            TimeSpan.FromMinutes(15), // step is 15 minutes,
            4));

        private static readonly List<TimeSpan> _outageRegularityList = new List<TimeSpan>(DayTimeSpaceExtensions.CreateTimeSpanEnumerable(
            TimeSpan.FromHours(1), // start from 1 hour
            TimeSpan.FromHours(1), // step is 1 hour,
            24));

        public ApplicationRestrictionViewModel(ApplicationItem application, ParentalControlReportStatistics statistics, string userId)
        {
            Guard.ArgumentIsNotNull(application);
            Guard.ArgumentIsNotNull(statistics);
            Guard.ArgumentIsNotNull(userId);

            _userId = userId;
            _statisticsProvider = statistics;
            _application = application;

            // Edits go to this copy only, so closing without Commit leaves the application's own
            // restriction untouched.
            Restriction = _application.Application.Restriction.Copy();

            ApplicationName = _application.Name;
            Icon = _createFileIcon(_application.Application.Path);


            // We must to make data copies, because the list will modified and some observate accessors can get wrong collection
            WeekdaysDailyLimitList = new ObservableCollection<TimeSpan>(_dailyLimitList);
            WeekendsDailylLimitList = new ObservableCollection<TimeSpan>(_dailyLimitList);
            OutageRegularityList = new ObservableCollection<TimeSpan>(_outageRegularityList);
            OutageDurationList = new ObservableCollection<TimeSpan>(_outageList);

            // The week grid is built from the copy's schedule and is written back into it by
            // SaveChanges.
            WeekScheduleSettings = new WeekScheduleSettings(Restriction.ScheduleRestriction);

            // Must run after Restriction is assigned, because the property setters it calls write
            // straight into that copy.
            SetDefaults();

            // The window is seven calendar days including today. For example, if today is the
            // 10th, it runs from the 4th at 00:00 up to the 11th at 00:00.
            _statisticsProvider.SetConfiguration(new PerUserStatisticsObtainingConfiguration(DateTime.Today.Subtract(TimeSpan.FromDays(6)).Date, DateTime.Today.AddDays(1), userId));
            _statisticsProvider.SetCallback<ApplicationControlStatistics>(OnUpdateStatistics);
            Commit = new DelegateCommand(SaveChanges);
            // Once CloseRequested is true, the command reports it cannot execute, so it closes at
            // most once.
            CloseCommand = new DelegateCommand(() => CloseRequested = true, () => !CloseRequested);
        }

        #region ICloseRequester
        public bool CloseRequested
        {
            get { return _closeRequested; }
            private set
            {
                // Notification is raised only on an actual change. SaveChanges and CloseCommand
                // both set this to true.
                if (_closeRequested == value)
                    return;

                _closeRequested = value;
                RaisePropertyChanged(() => CloseRequested);
            }
        }

        public ICommand CloseCommand { get; private set; }
        #endregion

        #region IActivationAware
        /// <summary>
        /// Auto-update runs only while the view is active, and Deactivate stops it again.
        /// </summary>
        public void Activate()
        {
            _statisticsProvider.StartAutoUpdate();
        }

        public void Deactivate()
        {
            _statisticsProvider.StopAutoUpdate();
        }
        #endregion

        #region Public

        private Restriction Restriction { get; set; }

        public string ApplicationName { get; private set; }
        public string VendorName { get; set; }

        public ImageSource Icon { get; private set; }

        public WeekScheduleSettings WeekScheduleSettings { get; set; }
        public ICommand Commit { get; private set; }

        public bool IsStatisticsAvailable { get; private set; }
        public int ApplicationRunningCount { get; private set; }
        public TimeSpan ApplicationUsage { get; private set; }

        /// <summary>
        /// If the stored working days disagree, the getter shows Monday's flag, and the setter then
        /// overwrites them all with one value.
        /// </summary>
        public bool WeekdaysDailyLimitationEnabled
        {
            get { return Restriction.ScheduleRestriction.MondayRestriction.DayLimitInSeconds.Enabled; }
            set
            {
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: WeekdaysDailyLimitationEnabled = {value}");

                foreach (DayRestriction day in Restriction.ScheduleRestriction.GetWorkingDays())
                {
                    day.DayLimitInSeconds.Enabled = value;
                }
                RaisePropertyChanged(() => WeekdaysDailyLimitationEnabled);
            }
        }
        public ObservableCollection<TimeSpan> WeekdaysDailyLimitList { get; private set; }
        /// <summary>
        /// The setter raises no PropertyChanged, unlike the Enabled flag. Seconds are truncated to
        /// uint, so 2 hours becomes 7200 on each working day.
        /// </summary>
        public TimeSpan WeekdaysDailyLimit
        {
            get { return TimeSpan.FromSeconds(Restriction.ScheduleRestriction.MondayRestriction.DayLimitInSeconds.Value); }
            set
            {
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: WeekdaysDailyLimit = {value}");

                foreach (DayRestriction day in Restriction.ScheduleRestriction.GetWorkingDays())
                {
                    day.DayLimitInSeconds.Value = (uint)value.TotalSeconds;
                }
            }
        }

        public bool WeekendsDailyLimitationEnabled
        {
            get { return Restriction.ScheduleRestriction.SaturdayRestriction.DayLimitInSeconds.Enabled; }
            set
            {
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: WeekendsDailyLimitationEnabled = {value}");

                foreach (DayRestriction day in Restriction.ScheduleRestriction.GetWeekendDays())
                {
                    day.DayLimitInSeconds.Enabled = value;
                }
                RaisePropertyChanged(() => WeekendsDailyLimitationEnabled);
            }
        }
        public ObservableCollection<TimeSpan> WeekendsDailylLimitList { get; private set; }
        /// <summary>
        /// Same scheme as the weekday limit, with Saturday as the day that is read and
        /// GetWeekendDays as the days that are written.
        /// </summary>
        public TimeSpan WeekendsDailylLimit
        {
            get { return TimeSpan.FromSeconds(Restriction.ScheduleRestriction.SaturdayRestriction.DayLimitInSeconds.Value); }
            set
            {
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: WeekendsDailyLimit = {value}");

                foreach (DayRestriction day in Restriction.ScheduleRestriction.GetWeekendDays())
                {
                    day.DayLimitInSeconds.Value = (uint)value.TotalSeconds;
                }
            }
        }

        /// <summary>
        /// Unlike the daily limits, the outage flag is applied to every day returned by
        /// GetWeekDays, and Monday's value is what the getter reports.
        /// </summary>
        public bool BlockAccessOnOutage
        {
            get { return Restriction.ScheduleRestriction.MondayRestriction.OutageEnabled; }
            set
            {
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: BlockAccessOnOutage = {value}");

                foreach (DayRestriction day in Restriction.ScheduleRestriction.GetWeekDays())
                {
                    day.OutageEnabled = value;
                }
                RaisePropertyChanged(() => BlockAccessOnOutage);
            }
        }

        public ObservableCollection<TimeSpan> OutageRegularityList { get; private set; }
        /// <summary>
        /// Stored in Outage.PeriodInSeconds, while OutageDuration uses DurationInSeconds. Keep this
        /// pairing consistent with whatever reads the outage.
        /// </summary>
        public TimeSpan OutageRegularity
        {
            get { return TimeSpan.FromSeconds(Restriction.ScheduleRestriction.MondayRestriction.Outage.PeriodInSeconds); }
            set
            {
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: OutageRegularity = {value}");

                // Every day gets the same period. For example, the 1-hour default is stored as
                // 3600.
                foreach (DayRestriction day in Restriction.ScheduleRestriction.GetWeekDays())
                {
                    day.Outage.PeriodInSeconds = (uint)value.TotalSeconds;
                }
            }
        }
        public ObservableCollection<TimeSpan> OutageDurationList { get; private set; }
        /// <summary>
        /// Read from Monday and written to every day returned by GetWeekDays. The 15-minute default
        /// is stored as 900 seconds.
        /// </summary>
        public TimeSpan OutageDuration
        {
            get { return TimeSpan.FromSeconds(Restriction.ScheduleRestriction.MondayRestriction.Outage.DurationInSeconds); }
            set
            {
                ParCtrlTrace.Tracer.TraceInformation($"ApplicationUsage: OutageDuration = {value}");

                foreach (DayRestriction day in Restriction.ScheduleRestriction.GetWeekDays())
                {
                    day.Outage.DurationInSeconds = (uint)value.TotalSeconds;
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Each check looks only at the representative day, but the setter it calls then fills the
        /// whole group. For example, if Monday's limit is 0, every working day receives 7200
        /// seconds.
        /// </summary>
        private void SetDefaults()
        {
            if (WeekdaysDailyLimit == TimeSpan.Zero)
                WeekdaysDailyLimit = DailyLimitDefaultValue;

            if (WeekendsDailylLimit == TimeSpan.Zero)
                WeekendsDailylLimit = DailyLimitDefaultValue;

            if (OutageRegularity == TimeSpan.Zero)
                OutageRegularity = OutageRegularityDefaultValue;

            if (OutageDuration == TimeSpan.Zero)
                OutageDuration = OutageDurationDefaultValue;
        }

        /// <summary>
        /// Order matters here. The week grid is saved into the copy first, then the copy replaces
        /// the application's restriction, and only then is CommitScheduleRestriction called, so the
        /// commit sees both kinds of edit.
        /// </summary>
        private void SaveChanges()
        {
            WeekScheduleSettings.SaveTo(Restriction.ScheduleRestriction);
            _application.Application.Restriction = Restriction;
            _application.CommitScheduleRestriction();

            CloseRequested = true;
        }

        private void OnUpdateStatistics(ApplicationControlStatistics statistics)
        {
            // The lookup runs on a task off the UI thread, and only the notifications are
            // marshalled back through InUiAsync.
            Task.Factory.StartNew(() =>
            {
                ApplicationUsageStatistics applicationUsageStatistics =
                    statistics.Applications.FirstOrDefault(e => e.AppId == _application.Application.ApplicationId);

                // When no entry matches, availability becomes false but the previous count and
                // usage values are kept, without notification.
                IsStatisticsAvailable = applicationUsageStatistics != null;

                if (applicationUsageStatistics != null)
                {
                    ApplicationRunningCount = (int)applicationUsageStatistics.StartCount;
                    // One millisecond is taken off the reported duration. For example, 2:00:00 is
                    // shown as 1:59:59.999.
                    ApplicationUsage = applicationUsageStatistics.Duration.Subtract(TimeSpan.FromMilliseconds(1));
                }

                InUiAsync(() =>
                {
                    if (IsStatisticsAvailable)
                    {
                        RaisePropertyChanged(() => ApplicationRunningCount);
                        RaisePropertyChanged(() => ApplicationUsage);
                    }

                    // Availability is raised last, after the values it guards have been announced.
                    RaisePropertyChanged(() => IsStatisticsAvailable);
                });
            });
        }
        #endregion
    }
}
