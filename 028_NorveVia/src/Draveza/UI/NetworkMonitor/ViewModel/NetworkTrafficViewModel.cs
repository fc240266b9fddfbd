/*
 * Backs the traffic view: it keeps a date window sized by the period type in the view settings and
 * fetches traffic statistics for that window. It presents them as a per-application list with
 * totals and as a time series of incoming and outgoing bytes. Update recomputes the window only
 * when the period type has changed, so shifts made by PlusOnePeriod and MinusOnePeriod survive
 * later refreshes. Application rows are kept and updated in place across refreshes, while the
 * history series is rebuilt on every call. Commands are set up by InitializeCommands from the
 * navigator and command provider given to the constructor.
 */
namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using System.Windows.Media;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka.VersionedAppStorage;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.Platform.NativeInterop.Enums;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.NativeInterop.Structs.Hips;
    using NorveVia.Kis.UI.NetworkMonitor.Properties;
    using NorveVia.Kis.UI.NetworkMonitor.Service;
    using NorveVia.Kis.UI.Services.Statistics;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.UI.Common.Collections;
    using NorveVia.UI.Core.Extensions;
    using NorveVia.UI.Core.Drawing;
    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.Extensions.Enums;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.UiKit.Interactivity;
    using NorveVia.UI.Core.RelayCommand;
    using NorveVia.UI.Core;

    public sealed partial class NetworkTrafficViewModel : BaseViewModel
    {
        private RelayCommand _showApplicationNetworkRulesCommand;
        private DelegateCommand _plusOnePeriodCommand;
        private DelegateCommand _minusOnePeriodCommand;
        private DateTime _periodFrom;
        private DateTime _periodTo;
        private readonly ObservableCollection<PeriodType> _periodTypes;
        private readonly NetworkMonitorCommandProvider _commandProvider;
        private ObservableCollection<TrafficData> _trafficDataCollection = new ObservableCollection<TrafficData>();
        private ObservableCollection<object> _selectedItems = new ObservableCollection<object>();
        /// <summary>
        /// The period type the current window was computed for; because it starts at Year, the
        /// constructor must force the first computation, or a stored Year setting would compare
        /// equal and leave both dates unset.
        /// </summary>
        private PeriodType _periodType = PeriodType.Year;
        private readonly ObservableCollection<ApplicationTraffic> _applicationsTraffic = new ObservableCollection<ApplicationTraffic>();
        /// <summary>
        /// Looks up small icons through IconRetriever, wrapped by FuncMemoizer.Memoize and keyed by
        /// the application path.
        /// </summary>
        private readonly Func<string, ImageSource> _createFileIcon = FuncMemoizer.Memoize<string, ImageSource>(path => IconRetriever.GetIcon(path, NativeIconSize.Small));

        public NetworkTrafficViewModel(NetworkTrafficViewSettings viewSettings,
                                       IViewNavigator viewNavigator,
                                       NetworkMonitorCommandProvider commandProvider)
        {
            Guard.ArgumentIsNotNull(viewSettings, nameof(viewSettings));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(commandProvider, nameof(commandProvider));

            ViewSettings = viewSettings;
            _periodTypes = new ObservableCollection<PeriodType>(EnumOperations.GetMembers<PeriodType>());
            _commandProvider = commandProvider;
            ApplicationWasMovedOrRemovedNotification = new InteractionRequest();

            // Forced so the window is filled even when the stored period type equals the field's
            // initial Year.
            UpdateDates(ViewSettings.PeriodType, true);
            _periodType = ViewSettings.PeriodType;

            InitializeCommands(viewNavigator, _commandProvider);
        }

        public ObservableCollection<PeriodType> PeriodTypes
        {
            get { return _periodTypes; }
        }

        public DateTime PeriodFrom
        {
            get
            {
                return _periodFrom;
            }
            set
            {
                _periodFrom = value;
                RaisePropertyChanged("PeriodFrom");
            }
        }

        public DateTime PeriodTo
        {
            get
            {
                return _periodTo;
            }
            set
            {
                _periodTo = value;
                RaisePropertyChanged("PeriodTo");
            }
        }

        public NetworkTrafficViewSettings ViewSettings { get; set; }

        /// <summary>
        /// These sums are recomputed and announced by FillApplicationData; their own setters raise
        /// nothing.
        /// </summary>
        public ulong ReceiveSum { get; private set; }

        public ulong SendSum { get; private set; }

        public ulong TotalsSum { get; private set; }

        public ObservableCollection<ApplicationTraffic> ApplicationsTraffic
        {
            get { return _applicationsTraffic; }
        }

        public ObservableCollection<object> SelectedItems
        {
            get
            {
                return _selectedItems;
            }
            set
            {
                _selectedItems = value;
                RaisePropertyChanged("SelectedItems");
            }
        }

        public ObservableCollection<TrafficData> TrafficHistoryData
        {
            get
            {
                return _trafficDataCollection;
            }
            private set
            {
                _trafficDataCollection = value;
                RaisePropertyChanged("TrafficHistoryData");
            }
        }

        public ICommand ShowApplicationNetworkRulesCommand
        {
            get { return _showApplicationNetworkRulesCommand; }
        }

        public ICommand PlusOnePeriodCommand
        {
            get { return _plusOnePeriodCommand; }
        }

        public ICommand MinusOnePeriodCommand
        {
            get { return _minusOnePeriodCommand; }
        }

        public ICommand ShowAllNetworkRulesCommand { get; private set; }

        public InteractionRequest ApplicationWasMovedOrRemovedNotification { get; private set; }

        /// <summary>
        /// Recomputes the window only if the period type changed since the last call, then requests
        /// statistics from PeriodFrom to PeriodTo at the granularity PeriodCalculator gives for
        /// that type, and fills the application list before the history series.
        /// </summary>
        public void Update(TrafficStatisticsProvider trafficStatisticsProvider)
        {
            Guard.ArgumentIsNotNull(trafficStatisticsProvider, nameof(trafficStatisticsProvider));

            UpdateDates(ViewSettings.PeriodType);
            var statistics = trafficStatisticsProvider.GetTrafficStatistics(new PragueStatisticsObtainingConfiguration(
                PeriodFrom,
                PeriodTo,
                PeriodCalculator.GetStatisticsQuant(ViewSettings.PeriodType)));
            FillApplicationData(statistics.AppTaffic);
            FillHistoryData(statistics.TrafficByPeriods);
        }

        /// <summary>
        /// When forced or when the type differs from the last one used, the window is reset to end
        /// at tomorrow's midnight and start one period earlier; for Week that is the seven days
        /// ending today. Otherwise the dates, including any shift from PlusOnePeriod or
        /// MinusOnePeriod, stay as they are.
        /// </summary>
        private void UpdateDates(PeriodType periodType, bool forceUpdate = false)
        {
            if (forceUpdate || _periodType != periodType)
            {
                var now = DateTime.Now.Date;
                PeriodTo = now.AddDays(1);
                PeriodFrom = CalculatePeriodDates(PeriodTo, periodType, true);
                _periodType = periodType;

                // Если выбран тип отрезка "год", то заменяем даты интервала со дня на месяц
                if (periodType == PeriodType.Year)
                {
                    // Example: if tomorrow is the 15th of a month, the window first runs from the
                    // 15th a year earlier to that 15th, and after alignment from the 1st of that
                    // month a year earlier to the 1st of the following month, thirteen whole
                    // months.
                    var periodFrom = PeriodFrom;
                    var periodTo = PeriodTo;
                    AlignToEndOfMonth(ref periodFrom, ref periodTo);
                    PeriodFrom = periodFrom;
                    PeriodTo = periodTo;
                }
            }
        }

        // Сопостовление дат с началом месяца
        private void AlignToEndOfMonth(ref DateTime periodFrom, ref DateTime periodTo)
        {
            // Moves the start back to the first day of its month and the end forward to the first
            // day of the next month; an end already on the 1st still moves a full month ahead.
            periodFrom = new DateTime(periodFrom.Year, periodFrom.Month, 1);
            periodTo = new DateTime(periodTo.Year, periodTo.Month, 1).AddMonths(1);
        }

        /// <summary>
        /// Shifts both ends forward by one period of the current type, keeping the window length;
        /// MinusOnePeriod does the same backwards.
        /// </summary>
        private void PlusOnePeriod()
        {
            PeriodFrom = CalculatePeriodDates(PeriodFrom, ViewSettings.PeriodType, false);
            PeriodTo = CalculatePeriodDates(PeriodTo, ViewSettings.PeriodType, false);
        }

        private void MinusOnePeriod()
        {
            PeriodFrom = CalculatePeriodDates(PeriodFrom, ViewSettings.PeriodType, true);
            PeriodTo = CalculatePeriodDates(PeriodTo, ViewSettings.PeriodType, true);
        }

        /// <summary>
        /// Builds fresh rows keyed by Id, then syncs the bound collection against them without
        /// regard to order, matching rows by Id.
        /// </summary>
        private void FillApplicationData(IEnumerable<AppTrafficData> trafficData)
        {
            var newData = trafficData.Select(app => new ApplicationTraffic(app.AppId,
                                                                           app.AppName,
                                                                           app.Total.BytesIn,
                                                                           app.Total.BytesOut,
                                                                           _createFileIcon(app.AppPath)))
                                     .ToDictionaryWithDuplicates(applicationTraffic => applicationTraffic.Id, applicationTraffic => applicationTraffic);
            ApplicationsTraffic.UnorderedSyncWith(newData.Values, new ApplicationTrafficIdEqualityComparer());

            ReceiveSum = 0;
            SendSum = 0;
            TotalsSum = 0;

            // Rows kept from an earlier refresh are different instances from the fresh ones, so
            // their byte counts are copied in place rather than the row being swapped; the sums
            // are taken from the collection after syncing.
            foreach (var applicationTraffic in ApplicationsTraffic)
            {
                var newTraffic = newData[applicationTraffic.Id];

                if (applicationTraffic != newTraffic)
                {
                    applicationTraffic.UpdateTraffic(newTraffic.BytesIn, newTraffic.BytesOut);
                }

                ReceiveSum += applicationTraffic.BytesIn;
                SendSum += applicationTraffic.BytesOut;
                TotalsSum += applicationTraffic.BytesIn + applicationTraffic.BytesOut;
            }

            RaisePropertyChanged(nameof(ApplicationsTraffic));
            RaisePropertyChanged(nameof(ReceiveSum));
            RaisePropertyChanged(nameof(SendSum));
            RaisePropertyChanged(nameof(TotalsSum));

            // Lets the rules command re-query whether it can run now that the list has changed.
            _showApplicationNetworkRulesCommand.RaiseCanExecuteChanged();
        }

        private void FillHistoryData(IList<TrafficByPeriod> trafficByPeriodCollection)
        {
            FillHistoryDataWithPeriods(trafficByPeriodCollection);
        }

        /// <summary>
        /// Replaces the whole history collection on each call; PeriodStart is converted to local
        /// time and each bucket's end comes from CalculateHistoryDateTo.
        /// </summary>
        private void FillHistoryDataWithPeriods(IEnumerable<TrafficByPeriod> trafficByPeriodCollection)
        {
            TrafficHistoryData = new ObservableCollection<TrafficData>(
                trafficByPeriodCollection.Select(trafficByPeriod =>
                    new TrafficData
                    {
                        DateFrom = trafficByPeriod.PeriodStart.ToLocalTime(),
                        DateTo = CalculateHistoryDateTo(trafficByPeriod.PeriodStart.ToLocalTime(), ViewSettings.PeriodType),
                        IncomingBytes = trafficByPeriod.BytesIn,
                        OutcomingBytes = trafficByPeriod.BytesOut
                    }));
        }

        /// <summary>
        /// Moves dateTime one period forward, or back when isReverse negates the step; Today also
        /// truncates to midnight while the other types keep the time of day. Example: Week with
        /// isReverse set goes seven days back.
        /// </summary>
        private DateTime CalculatePeriodDates(DateTime dateTime, PeriodType periodType, bool isReverse = false)
        {
            int multiplier = isReverse ? -1 : 1;

            switch (periodType)
            {
                case PeriodType.Today:
                    return dateTime.Date.AddDays(1 * multiplier);
                case PeriodType.Week:
                    return dateTime.AddDays(7 * multiplier);
                case PeriodType.Month:
                    return dateTime.AddMonths(1 * multiplier);
                case PeriodType.Year:
                    return dateTime.AddYears(1 * multiplier);
                default:
                    throw new UnexpectedValueException(periodType);
            }
        }

        /// <summary>
        /// Gives a history bucket's end from its start: one hour for Today, one day for Week and
        /// Month, one month for Year, so a Year bucket starting on the 1st of a month ends on the
        /// 1st of the next.
        /// </summary>
        private DateTime CalculateHistoryDateTo(DateTime dateTime, PeriodType periodType)
        {
            switch (periodType)
            {
                case PeriodType.Today:
                    return dateTime.AddHours(1);
                case PeriodType.Month:
                    return dateTime.AddDays(1);
                case PeriodType.Week:
                    return dateTime.AddDays(1);
                case PeriodType.Year:
                    return dateTime.AddMonths(1);
                default:
                    throw new UnexpectedValueException(periodType);
            }
        }
    }
}
