/*
 * Drives a reports screen. It keeps the selected report pane (component), period, date range,
 * severity flags and search text, and turns them into QueryParameters that the reports items
 * factory uses to build a report collection. Switching pane saves the outgoing collection's query
 * parameters to storage and loads the stored ones for the new pane; switching period recomputes
 * From and To and rebuilds the collection; date, time, severity and search edits are pushed as
 * filters into the existing collection instead. Collection events flow back in: CollectionChanged
 * waits for a background query of the last clearing time before setting EventsAvailable and
 * reselecting a deep-linked event, and IsLoading changes refresh the save and update commands.
 * Install-date lookup and export run on background tasks and continue on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Reporting.Model;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.Reporting.ViewModel.NewReports;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Platform.UI.Reporting.ViewModel.NewReports;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Collections.ViewModels;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Extensions.Types;
using NorveVia.UI.Core.Platform.Interactivity;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services.Platform.Services.Reports;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Updater;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Kis.UI.Reporting.ViewModel
{
    /// <summary>
    /// ViewModel of the reports
    /// </summary>
    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.Reporting)]
    public sealed class ReportsListViewModel : BaseViewModel
    {
        /// <summary>
        /// Combined severity filter. It starts with Info, Warning and Critical all set and is
        /// exposed bit by bit through the SeverityInfo, SeverityWarning and SeverityCritical
        /// properties.
        /// </summary>
        private SeverityFlags _severity;
        /// <summary>
        /// Current report collection. The Items setter moves the CollectionChanged and
        /// PropertyChanged subscriptions whenever it is replaced.
        /// </summary>
        private IReportCollection<object>? _items;
        private EventsAvailability _eventsAvailable;
        private ReportsPeriod _selectedPeriod;
        /// <summary>
        /// Event to select once a collection delivers items, set from deep-link parameters or by
        /// UpdateReport. TrySetSelectedItem consumes it once and clears it.
        /// </summary>
        private ReportId? _selectedId;

        /// <summary>
        /// Range bounds behind From and To. Many methods write these fields directly and raise the
        /// property notifications themselves, which bypasses the clamping and snapping in the
        /// setters.
        /// </summary>
        private DateTime _from;
        private DateTime _to;
        private ReportHeaderItem? _selectedComponent;
        private object? _selectedItem;

        private string _searchValue;
        private DateTime _lastClearingTime;
        /// <summary>
        /// While true, CanExecuteSaveReport and CanExecuteUpdateReport both return false, so the
        /// buttons stay disabled during an export.
        /// </summary>
        private bool _isExportInProgress;
        /// <summary>
        /// Cancels the previous last-clearing-time query each time Update starts a new one.
        /// </summary>
        private CancellationTokenSource? _cts;
        /// <summary>
        /// Background query that ItemsChanged waits on before deciding between the EventsCleared
        /// and NoEvents states. Update assigns it before building each collection.
        /// </summary>
        private Task<DateTime?>? _lastClearedTime;
        private ObservableCollection<ColumnInfo>? _currentGridColumns;
        /// <summary>
        /// Starts at MinDate until UpdateInstallDate's background lookup returns. GetInitialDate
        /// derives the earliest allowed From from it.
        /// </summary>
        private DateTime _installDate;

        private readonly IEventsPaneDescriptionProvider _eventsPaneDescriptionProvider;
        private readonly ITimeProvider _timeProvider;
        private readonly QueryParametersStorage _queryParametersStorage;
        private readonly CultureInfo _cultureInfo;
        private bool _isMenuOpen;

        /// <summary>
        /// Debounced search trigger fired by the SearchValue setter. It is created last in the
        /// constructor.
        /// </summary>
        private readonly IDeferredAction _searchAction;
        private readonly ReportsItemsFactory _reportsItemsFactory;
        private readonly ReportsExporter _reportsExporter;
        private readonly IReportsSystemInformationProvider _reportsInfo;

        public ReportsListViewModel(
            IEventsPaneDescriptionProvider eventsPaneDescriptionProvider,
            ReportsItemsFactory reportsItemsFactory,
            ReportsExporter reportsExporter,
            IReportsSystemInformationProvider reportsInfo,
            ITimeProvider timeProvider,
            QueryParametersStorage queryParametersStorage,
            ReportsShowParameters reportsShowParameters) : base("Reporting")
        {
            // MinDate is the lower clamp used by the From setter. MaxDate is one hundred years
            // after the date on which the view model was built.
            MinDate = new DateTime(1900, 1, 1);
            MaxDate = DateTime.Now.Date.AddYears(100);
            
            ExportFilePathInteractionRequest = new BrowseFileOrFolderRequest();

            ReportGroups = new ObservableCollection<ReportHeaderItem>();
            _searchValue = "";
            _cultureInfo = LocalizationManager.DisplayCulture.CultureInfo;
            Guard.ArgumentIsNotNull(eventsPaneDescriptionProvider, nameof(eventsPaneDescriptionProvider));
            Guard.ArgumentIsNotNull(reportsItemsFactory, nameof(reportsItemsFactory));
            Guard.ArgumentIsNotNull(reportsExporter, nameof(reportsExporter));
            Guard.ArgumentIsNotNull(reportsInfo, nameof(reportsInfo));
            Guard.ArgumentIsNotNull(timeProvider, nameof(timeProvider));
            Guard.ArgumentIsNotNull(queryParametersStorage, nameof(queryParametersStorage));
            Guard.ArgumentIsNotNull(reportsShowParameters, nameof(reportsShowParameters));

            Tracer.TraceInformation("Constructor of the ReportsListViewModel class is called");
            _reportsInfo = reportsInfo;
            _installDate = MinDate;
            _reportsItemsFactory = reportsItemsFactory;
            _reportsExporter = reportsExporter;
            // All three severities start enabled. LoadQueryParameters may later replace this with
            // stored flags.
            _severity = SeverityFlags.Info | SeverityFlags.Warning | SeverityFlags.Critical;
            _eventsPaneDescriptionProvider = eventsPaneDescriptionProvider;
            _timeProvider = timeProvider;
            _queryParametersStorage = queryParametersStorage;
            _eventsAvailable = EventsAvailability.NoEvents;
            _isMenuOpen = true;
            // Uses the deep-linked period, or All when none is given.
            _selectedPeriod = reportsShowParameters.ReportPeriod ?? ReportsPeriod.All;
            _selectedId = reportsShowParameters.SelectedReport;

            ScrollDate = new DelegateCommand<string>(ScrollDateExecute, CanScrollDate);
            ExpandMenuCommand = new DelegateCommand(() => IsMenuOpen = !IsMenuOpen);
            // Lists every ReportsPeriod enum value, in declaration order.
            ReportPeriods = new ObservableCollection<ReportsPeriod>((ReportsPeriod[])Enum.GetValues(typeof(ReportsPeriod)));
            SaveReport = new RelayCommand(SaveReportExecute, CanExecuteSaveReport);
            // Recomputes the range so period-based bounds follow the current clock. If an event is
            // selected, it is remembered in _selectedId so it can be reselected after the reload.
            // The collection is then rebuilt from the current collection's parameters with the new
            // bounds.
            UpdateReport = new RelayCommand(() =>
            {
                UpdateDates();
                if (SelectedItem is IBaseEvent selectedEvent)
                {
                    _selectedId = new ReportId()
                    {
                        EventId = (uint) selectedEvent.EventId,
                        TimeStamp = selectedEvent.TimeStamp,
                    };
                }

                var parameters = ParametersFactory();
                parameters.From = From;
                parameters.To = To;
                Update(parameters);
            }, CanExecuteUpdateReport);
            // Computes period-based bounds first. BuildReportsGroups then selects a pane through
            // the SelectedComponent setter, which loads stored parameters for that pane and
            // creates the first collection.
            UpdateDates();
            BuildReportsGroups(reportsShowParameters);
            // LoadQueryParameters may have replaced _selectedPeriod with the stored period for the
            // pane. Reassigning the deep-linked period restores it, and when the two differ the
            // setter recomputes dates and rebuilds the collection.
            if (reportsShowParameters.ReportPeriod != null)
            {
                SelectedPeriod = reportsShowParameters.ReportPeriod.Value;
            }
            // Until this asynchronous lookup finishes, GetInitialDate works from MinDate.
            UpdateInstallDate();
            // Search edits arriving within one second of each other collapse into a single
            // StartSearching call.
            _searchAction = DeferredActionFactory.CreateDebouncerOnUi(StartSearching, TimeSpan.FromSeconds(1));
        }


        public DateTime MinDate { get; }
        public DateTime MaxDate { get; }
        public RelayCommand SaveReport { get; }
        public RelayCommand UpdateReport { get; }
        /// <summary>
        /// Command executed when icon of hamburger menu url clicked.
        /// </summary>
        public ICommand ExpandMenuCommand { get; }

        public BrowseFileOrFolderRequest ExportFilePathInteractionRequest { get; }
        public DelegateCommand ScrollDate { get; }

        public ObservableCollection<ReportHeaderItem> ReportGroups { get; }

        public ObservableCollection<ReportsPeriod> ReportPeriods { get; }

        public bool IsMenuOpen
        {
            get => _isMenuOpen;

            set
            {
                if (_isMenuOpen == value)
                {
                    return;
                }

                _isMenuOpen = value;
                RaisePropertyChanged(nameof(IsMenuOpen));
            }
        }

        public IReportCollection<object>? Items
        {
            get => _items;
            set
            {
                // Reference comparison, so assigning the same collection again neither
                // resubscribes nor notifies.
                if (_items == value)
                {
                    return;
                }

                Tracer.TraceInformation("Items collection has been changed");
                // Unsubscribing the old collection stops its late events from reaching
                // ItemsChanged. ItemsChanged also checks Items against the sender for events
                // already queued.
                if (_items != null)
                {
                    Tracer.TraceInformation("Removed CollectionChanged and PropertyChanged event handlers");
                    _items.CollectionChanged -= ItemsChanged;
                    _items.PropertyChanged -= Items_OnPropertyChanged;
                }

                _items = value;
                if (value != null)
                {
                    Tracer.TraceInformation("Added CollectionChanged and PropertyChanged event handlers");
                    value.CollectionChanged += ItemsChanged;
                    value.PropertyChanged += Items_OnPropertyChanged;
                }

                RaisePropertyChanged(nameof(Items));
            }
        }
        public EventsAvailability EventsAvailable 
        { 
            get => _eventsAvailable;
            set
            {
                if (_eventsAvailable == value)
                {
                    return;
                }

                Tracer.TraceInformation($"EventsAvailable has been changed. New value={value}");
                _eventsAvailable = value;
                RaisePropertyChanged(nameof(EventsAvailable));
            }
        }
        public DateTime LastClearingTime
        {
            get => _lastClearingTime;
            set
            {
                // There is no equality check, so every assignment logs and raises a notification.
                Tracer.TraceInformation($"LastClearingTime has been changed. New value={value}");
                _lastClearingTime = value;
                RaisePropertyChanged(nameof(LastClearingTime));
            }
        }

        public object? SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (_selectedItem == value)
                {
                    return;
                }

                _selectedItem = value;
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// Start date. Time is cut down to the midnight of the date.
        /// Must be less or equal to To.
        /// </summary>
        public DateTime From
        {
            get => _from;

            set
            {
                // Only the date part is compared, so an assignment that changes only the time of
                // day is ignored here; FromTime handles time edits.
                if (_from.Date == value.Date)
                    return;

                // Values earlier than MinDate are raised to it. For example, any moment in 1850
                // becomes midnight on the first day of 1900. The time of day of a later value is
                // kept as given.
                _from = value < MinDate ? MinDate : value;
                _from = DateTime.SpecifyKind(_from, DateTimeKind.Local);
                
                Tracer.TraceInformation($"Field 'From' has been changed. New value={value}, adjusting to = {_from}");
                RaisePropertyChanged(nameof(From));
                RaisePropertyChanged(nameof(FromTime));
                // Narrows the existing collection with a time filter instead of rebuilding it, so
                // the query parameters stay as they are.
                Items?.AddTimeFilter(From, To);
                ScrollDate.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Precision time (time of day) of Start date.
        /// Must be less or equal to To.
        /// </summary>
        public TimeSpan FromTime
        {
            get => _from.TimeOfDay;

            set
            {
                if (value == FromTime)
                    return;

                // Keeps the date and replaces the time of day. For example, day D at 08:00 set to
                // 14:30 becomes day D at 14:30. MinDate is not applied on this path.
                _from = _from.Date.Add(value);                
                RaisePropertyChanged(nameof(FromTime));
                RaisePropertyChanged(nameof(From));
                Items?.AddTimeFilter(From, To);
            }
        }

        /// <summary>
        /// End date.
        /// Must be greater or equal to From.
        /// </summary>
        public DateTime To
        {
            get => _to;

            set
            {
                if (_to.Date == value.Date)
                    return;

                // Snaps to the last second of the given day: day D at any time becomes D at
                // 23:59:59. This matches the bounds UpdateDates produces.
                _to = value.Date.AddDays(1).AddSeconds(-1);
                _to = DateTime.SpecifyKind(_to, DateTimeKind.Local);
                Tracer.TraceInformation($"Field 'To' has been changed. New value={value}, adjusting to = {_to}");
                RaisePropertyChanged(nameof(To));
                RaisePropertyChanged(nameof(ToTime));
                Items?.AddTimeFilter(From, To);
                ScrollDate.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Precision time (time of day) of End date.
        /// Must be greater or equal to From.
        /// </summary>
        public TimeSpan ToTime
        {
            get => _to.TimeOfDay;

            set
            {
                if (value == ToTime)
                    return;

                // Keeps the end date and replaces its time of day, which can move To before From;
                // nothing here checks that order.
                _to = _to.Date.Add(value);
                RaisePropertyChanged(nameof(ToTime));
                RaisePropertyChanged(nameof(To));
                Items?.AddTimeFilter(From, To);
            }
        }

        /// <summary>
        /// Text for search filtering.
        /// </summary>
        public string SearchValue
        {
            get => _searchValue;
            set
            {
                if (_searchValue != value)
                {
                    Tracer.TraceInformation($"Field 'SearchValue' has been changed. New value={value}");
                    _searchValue = value;
                    // The filter is applied later by the debouncer, while the notification for the
                    // text box is raised at once.
                    _searchAction.Execute();
                    RaisePropertyChanged(nameof(SearchValue));
                }
            }
        }

        /// <summary>
        /// Selected header (page type of reports data).
        /// </summary>
        public ReportHeaderItem? SelectedComponent
        {
            get => _selectedComponent;
            set
            {
                if (_selectedComponent == value)
                {
                    return;
                }

                Tracer.TraceInformation($"SelectedComponent has been changed. New value={value?.Component}");
                // A null assignment is ignored, so the previous pane stays selected.
                if (value != null)
                {
                    // Saves the outgoing pane's parameters before _selectedComponent changes,
                    // because storage is keyed by SelectedComponent. The selection is cleared
                    // because it belongs to the old collection. Then the new pane's stored
                    // parameters are loaded and its collection is built.
                    TrySaveQueryParameters();
                    SelectedItem = null;
                    _selectedComponent = value;
                    RaisePropertyChanged(nameof(SelectedComponent));
                    QueryParameters parameters = LoadQueryParameters();
                    Update(parameters);
                }
            }
        }

        /// <summary>
        /// Does nothing while no collection exists. Otherwise it stores the collection's parameters
        /// together with the current period under the current pane.
        /// </summary>
        public void TrySaveQueryParameters()
        {
            var queryParams = Items?.GetQueryParameters();
            if (queryParams != null)
                _queryParametersStorage.SaveQueryParameters(queryParams, SelectedPeriod, SelectedComponent.Component);
        }

        private QueryParameters LoadQueryParameters()
        {
            try
            {
                // Restores search text, period and severity straight into their fields, bypassing
                // the setters. This means no debounced search, no extra Update and no push into
                // the old collection; only notifications are raised.
                QueryParameters parameters = _queryParametersStorage.LoadQueryParameters(SelectedComponent.Component, out ReportsPeriod storedPeriod);
                if (_searchValue != parameters.SearchValue)
                {
                    _searchValue = parameters.SearchValue;
                    RaisePropertyChanged(nameof(SearchValue));
                }

                if (_selectedPeriod != storedPeriod)
                {
                    _selectedPeriod = storedPeriod;
                    RaisePropertyChanged(nameof(SelectedPeriod));    
                }

                if (_severity != parameters.SeverityFlags)
                {
                    _severity = parameters.SeverityFlags;
                    RaisePropertyChanged(nameof(SeverityWarning));
                    RaisePropertyChanged(nameof(SeverityInfo));
                    RaisePropertyChanged(nameof(SeverityCritical));
                }

                // Passes the stored bounds through UpdateDates, so for fixed periods they are
                // replaced by the current period's bounds and for Custom the From is raised to
                // GetInitialDate. The adjusted bounds are then written back into the returned
                // parameters.
                _from = parameters.From;
                _to = parameters.To;
                UpdateDates();
                parameters.From = _from;
                parameters.To = _to;

                return parameters;
            }
            catch (Exception e)
            {
                // Falls back to the default parameters. Fields changed before the exception keep
                // their new values.
                Tracer.TraceError($"LoadQueryParameters: Could not load query parameters: {e}");
                return LocalizedEvent<UpdaterTaskReportUnion>.GetDefaultParameters();
            }
        }


        private void UpdateInstallDate()
        {
            // The lookup runs off the UI thread. The result is stored on the UI thread and the
            // dates are recomputed, because All and Custom depend on the install date; the
            // collection is not rebuilt here.
            Task.Factory.StartNew(() => _reportsInfo.GetInstallDate())
                .ContinueOnUi(dt =>
                {
                    _installDate = dt;
                    UpdateDates();
                }); 
        }

        private void UpdateDates()
        {
            Tracer.TraceInformation($"UpdateDates() was called. SelectedPeriod={SelectedPeriod}");
            
            // Each case writes _from first and then derives _to from From, which reads the same
            // field.
            switch (SelectedPeriod)
            {
                case ReportsPeriod.Day:
                    // Midnight today to 23:59:59 today.
                    _from = _timeProvider.CurrentLocalTime.Date;
                    _to = From.AddDays(1).AddSeconds(-1);
                    break;

                case ReportsPeriod.Week:
                    // First day of the week according to the display culture, plus seven days
                    // minus one second. For a culture whose week starts on Monday, a Wednesday
                    // gives Monday 00:00 to Sunday 23:59:59.
                    _from = _timeProvider.CurrentLocalTime.DateOfFirstDayOfWeek(_cultureInfo);
                    _to = From.AddDays(7).AddSeconds(-1);
                    break;

                case ReportsPeriod.Month:
                    // First of the month at midnight to the last second of the month. In a 30-day
                    // month, To is day 30 at 23:59:59.
                    _from = new DateTime(
                        _timeProvider.CurrentLocalTime.Year,
                        _timeProvider.CurrentLocalTime.Month,
                        1,
                        0,
                        0,
                        0,
                        DateTimeKind.Local);

                    _to = From.AddMonths(1).AddSeconds(-1);
                    break;

                case ReportsPeriod.Year:
                    _from = new DateTime(
                        _timeProvider.CurrentLocalTime.Year,
                        1,
                        1,
                        0,
                        0,
                        0,
                        DateTimeKind.Local);

                    _to = From.AddYears(1).AddSeconds(-1);
                    break;

                case ReportsPeriod.All:
                    // From is the day before the install date. To is now plus one day minus one
                    // second, not the end of a day: at 10:00 today it gives 09:59:59 tomorrow.
                    _from = GetInitialDate();
                    _to = _timeProvider.CurrentLocalTime.AddDays(1).AddSeconds(-1);
                    break;

                case ReportsPeriod.Custom:
                    // Custom keeps the user's To and only raises a From that lies earlier than the
                    // initial date.
                    if (_from < GetInitialDate())
                    {
                        _from = GetInitialDate();
                    }
                    break;

                default:
                    // Reached only for a value outside the defined ReportsPeriod members.
                    throw new UnexpectedValueException(SelectedPeriod);
            }

            Tracer.TraceInformation($"UpdateDates(): {nameof(From)}={_from}, {nameof(To)}={_to}");
            // Notifies all four date properties because the fields were written directly, then
            // re-evaluates scroll availability against the new range.
            RaisePropertyChanged(nameof(To));
            RaisePropertyChanged(nameof(From));
            RaisePropertyChanged(nameof(ToTime));
            RaisePropertyChanged(nameof(FromTime));
            ScrollDate.RaiseCanExecuteChanged();
        }

        public ReportsPeriod SelectedPeriod
        {
            get => _selectedPeriod;
            set
            {
                if (_selectedPeriod == value)
                    return;
                Tracer.TraceInformation($"Field 'SelectedPeriod' has been changed. New value={value}");

                _selectedPeriod = value;
                RaisePropertyChanged(nameof(SelectedPeriod));

                // Parameters are taken before UpdateDates so the current collection's filters,
                // sort and search carry over. Only the bounds are overwritten with the new
                // period's range before rebuilding.
                var parameters = ParametersFactory();
                UpdateDates();
                parameters.From = From;
                parameters.To = To;
                Update(parameters);
            }
        }

        /// <summary>
        /// Column sorting command.
        /// Accepts ColumnInfoVM as parameter.
        /// </summary>
        public ICommand SortColumn { get; }
        /// <summary>
        /// Each severity property maps one bit of _severity. Setting goes through SetSeverityFlag,
        /// which also filters the current collection.
        /// </summary>
        public bool SeverityWarning
        {
            get => _severity.HasFlag(SeverityFlags.Warning);
            set => SetSeverityFlag(value, SeverityFlags.Warning, nameof(SeverityWarning));
        }

        public bool SeverityInfo
        {
            get => _severity.HasFlag(SeverityFlags.Info);
            set => SetSeverityFlag(value, SeverityFlags.Info, nameof(SeverityInfo));
        }

        public bool SeverityCritical
        {
            get => _severity.HasFlag(SeverityFlags.Critical);
            set => SetSeverityFlag(value, SeverityFlags.Critical, nameof(SeverityCritical));
        }

        public ObservableCollection<ColumnInfo>? Columns
        {
            get => _currentGridColumns;
            set
            {
                // There is no equality check. When a collection exists, columns are marked from
                // its query parameters so the grid shows the filter and sort state that is in
                // effect.
                _currentGridColumns = value;
                if (Items is not null && _currentGridColumns is not null)
                {
                    QueryParameters parameters = Items.GetQueryParameters();
                    var propertyFilters = parameters.FilterByLocalizedProperties;

                    // A column counts as filtered when its Id string is a key in the localized
                    // property filters. The column whose Id string equals PropertyName gets the
                    // sort direction, where Descending maps directly and any other direction
                    // becomes Ascending. Columns that match neither keep their current state.
                    foreach (var info in value)
                    {
                        string key = info.Id.ToString();
                        if (propertyFilters.ContainsKey(key))
                            info.IsFiltered = true;

                        if(parameters.PropertyName == key)
                            info.SortDirection = parameters.Direction == SortDirection.Descending
                                ? ListSortDirection.Descending
                                : ListSortDirection.Ascending;
                    }
                }
                RaisePropertyChanged(nameof(Columns));
            }
        }

        /// <summary>
        /// Trying to navigate to reports (with provided navigation parameter), if it's available
        /// </summary>
        /// <param name="reportsShowParameters">Navigation parameter used for deep linking
        /// to a specific report period, pane or event.</param>
        public void TrySetNavigation(ReportsShowParameters reportsShowParameters)
        {
            Guard.ArgumentIsNotNull(reportsShowParameters, nameof(reportsShowParameters));

            // Stays true only while no setter below will rebuild the collection. Each setter that
            // actually changes a value runs its own Update, so an explicit Update is needed only
            // when pane and period are unchanged or not given, letting the new _selectedId be
            // selected after a reload.
            var willUpdate = true;
            Tracer.TraceInformation($"Trying navigate to reports with parameters: {reportsShowParameters}");
            _selectedId = reportsShowParameters.SelectedReport;
            if (reportsShowParameters.EventsPaneType != null)
            {
                // Throws when the requested pane is not among ReportGroups.
                var reportsGroup = ReportGroups.First(r => r.Component == reportsShowParameters.EventsPaneType);

                willUpdate &= SelectedComponent == reportsGroup;
                SelectedComponent = reportsGroup;
            }
            if (reportsShowParameters.ReportPeriod != null)
            {
                willUpdate &= SelectedPeriod == reportsShowParameters.ReportPeriod.Value;
                SelectedPeriod = reportsShowParameters.ReportPeriod.Value;
            }

            if (willUpdate)
            {
                Update(ParametersFactory());
            }
        }

        private void ScrollDateExecute(string direction)
        {
            // Any direction other than a case-insensitive "left" moves forward.
            var multiplier = string.Equals(direction, "left", StringComparison.OrdinalIgnoreCase) ? -1 : 1;
            switch (SelectedPeriod)
            {
                case ReportsPeriod.Day:
                    // Day and Week shift both bounds by the same number of days.
                    _from = _from.AddDays(multiplier);
                    _to = _to.AddDays(multiplier);
                    break;

                case ReportsPeriod.Week:
                    _from = _from.AddDays(multiplier * 7);
                    _to = _to.AddDays(multiplier * 7);
                    break;

                case ReportsPeriod.Month:
                    // Month and Year recompute To from the shifted From so month lengths are
                    // respected. For example, From at the first of a 31-day month scrolled right
                    // becomes the first of the next month, with To at that month's last second.
                    _from = _from.AddMonths(multiplier);
                    _to = _from.AddMonths(1).AddSeconds(-1);
                    break;

                case ReportsPeriod.Year:
                    _from = _from.AddYears(multiplier);
                    _to = _from.AddYears(1).AddSeconds(-1);
                    break;

                // All and Custom keep their bounds. CanScrollDate disables scrolling for them.
                case ReportsPeriod.All:
                case ReportsPeriod.Custom:
                    break;
            }

            // The new range is applied as a filter on the existing collection instead of
            // rebuilding it.
            Items!.AddTimeFilter(From, To);
            RaisePropertyChanged(nameof(From));
            RaisePropertyChanged(nameof(To));
            ScrollDate.RaiseCanExecuteChanged();
        }

        private bool CanScrollDate(string direction)
        {
            // Empty directions and the All and Custom periods cannot scroll. A non-empty direction
            // other than left or right keeps the true result from this line.
            bool canScroll = (SelectedPeriod != ReportsPeriod.Custom) && (SelectedPeriod != ReportsPeriod.All);
            if (!canScroll || string.IsNullOrEmpty(direction))
            {
                canScroll = false;
            }
            else if (direction.Equals("left", StringComparison.InvariantCultureIgnoreCase))
            {
                // Left is allowed while From is still after the initial date derived from the
                // install date.
                canScroll = From > GetInitialDate();
            }
            else if (direction.Equals("right", StringComparison.InvariantCultureIgnoreCase))
            {
                // Right is allowed only while To is before midnight today. For the Day period
                // showing today, To is today at 23:59:59, so right is disabled; showing yesterday,
                // To is yesterday at 23:59:59, so right is enabled.
                canScroll = To < _timeProvider.CurrentLocalTime.Date;
            }

            Tracer.TraceInformation(
                $"CanScrollDate called: SelectPeriod={SelectedPeriod}; {nameof(From)}={From}; {nameof(To)}={To}; direction={direction}; result={canScroll}");
            return canScroll;
        }

        /// <summary>
        /// Saving needs a loaded, non-empty collection, whereas updating only needs a loaded one.
        /// </summary>
        private bool CanExecuteSaveReport()
            => !_isExportInProgress && Items != null && !Items.IsLoading && Items.Count > 0;

        private bool CanExecuteUpdateReport()
            => !_isExportInProgress && Items != null && !Items.IsLoading;

        private void SaveReportExecute()
        {
            // Passes ExportSettings as the callback that receives the file path chosen through the
            // interaction request.
            ExportFilePathInteractionRequest.Raise(ExportSettings);
        }

        private void UpdateCommands()
        {
            SaveReport.RaiseCanExecuteChanged();
            UpdateReport.RaiseCanExecuteChanged();
        }

        private void ExportSettings(string filePath)
        {
            // The flag is set and the commands refreshed before the task starts so both buttons
            // disable at once. Parameters are captured on the UI thread and then handed to the
            // background export; the continuation re-enables the commands on the UI thread.
            _isExportInProgress = true;
            UpdateCommands();
            var parameters = ParametersFactory();
            Task
                .Factory
                .StartNew(() =>
                {
                    _reportsExporter.Export(filePath, SelectedComponent.Component, parameters, false);
                })
                .ContinueOnUi(() =>
                {
                    _isExportInProgress = false;
                    UpdateCommands();
                });
        }

        /// <summary>
        /// Builds a collection for the currently selected pane from the given parameters.
        /// </summary>
        private IReportCollection<object> ItemsFactory(QueryParameters parameters) 
            => _reportsItemsFactory.ItemsFactory(SelectedComponent.Component, parameters);

        private void StartSearching()
        {
            // Called by the debouncer. It applies the latest search text as a filter on the
            // existing collection, or does nothing if there is none.
            Items?.SetSearchFilter(SearchValue);
        }

        private void BuildReportsGroups(ReportsShowParameters reportsShowParameters)
        {
            Tracer.TraceInformation("BuildReportsGroups() was called");
            // One header per pane description, kept in provider order.
            IEnumerable<ReportHeaderItem> reportHeaders = _eventsPaneDescriptionProvider.GetPaneDescriptionsForReports()
                .Select(ReportHeaderItemFactory);

            ReportGroups.AddRange(reportHeaders);

            // Falls back to the Dashboard pane when no pane is requested or the requested pane is
            // not among the built headers.
            EventsPaneType? EventsPaneTypeFactory(ReportsShowParameters parameters)
            {
                if (parameters.EventsPaneType == null)
                {
                    Tracer.TraceInformation($"Events pane type is empty in parameters");
                    return EventsPaneType.Dashboard;
                }

                if (!ReportGroups.Contains(s => s.Component == reportsShowParameters.EventsPaneType))
                {
                    Tracer.TraceInformation($"ReportsGroup does not contain {reportsShowParameters.EventsPaneType} pane");
                    return EventsPaneType.Dashboard;
                }

                Tracer.TraceInformation($"Selecting events pane type: {reportsShowParameters.EventsPaneType}");
                return parameters.EventsPaneType;
            }

            var eventsPaneType = EventsPaneTypeFactory(reportsShowParameters);
            // Selecting through the setter loads the stored parameters for that pane and creates
            // the first collection.
            SelectedComponent = ReportGroups.Where(s => s.Component == eventsPaneType).GuardedSingle();
        }

        private ReportHeaderItem ReportHeaderItemFactory(PaneDescription paneDescription)
        {
            return new ReportHeaderItem(paneDescription.PaneType, paneDescription.Group);
        }

        private void SetSeverityFlag(bool value, SeverityFlags flag, string propertyName)
        {
            Tracer.TraceInformation(
                $"{nameof(SetSeverityFlag)} was called with: [value - {value}; SeverityFlags - {flag}; propertyName - {propertyName}]");

            // Returns early when the bit already has the requested value, so no filter is pushed
            // and no notification is raised.
            if (_severity.HasFlag(flag) == value)
            {
                Tracer.TraceInformation("No changes required");
                return;
            }

            Tracer.TraceInformation($"SetSeverityFlag: set {flag} to {value}");

            // Sets or clears one bit; for example, Info|Warning|Critical with Warning turned off
            // leaves Info|Critical. The new flags are then pushed into the current collection as a
            // severity filter.
            _severity = value ? _severity | flag : (SeverityFlags) ((int) _severity & ~(int) flag);

            ((ITimeFiltering)_items!).SetSeverity(_severity);
            Tracer.TraceInformation($"SetSeverityFlag: current severity={_severity}");

            RaisePropertyChanged(propertyName);
        }

        private void Update(QueryParameters parameters)
        {
            Tracer.TraceInformation("Update was called");

            // Stops the search on the outgoing collection and the previous clearing-time query. A
            // new query is then started under a fresh token before the new collection exists, so
            // ItemsChanged for that collection has a task to wait on.
            Items?.CancelSearch();
            _cts?.Cancel();
            _cts = new CancellationTokenSource();
            _lastClearedTime = Task.Factory.StartNew(_reportsInfo.GetLastClearingTime, _cts.Token);

            // Assigning through the Items setter moves the event subscriptions to the new
            // collection.
            Items = ItemsFactory(parameters);
            var count = Items.Count;
        }

        private QueryParameters ParametersFactory()
        {
            Tracer.TraceInformation("ParametersFactory() was called");

            // Prefers the current collection's parameters, which carry its filters, sort and
            // search. Without a collection, it builds defaults from the view model's severity,
            // bounds and search text.
            var parameters = Items?.GetQueryParameters();
            if (parameters != null)
            {
                Tracer.TraceInformation($"ParametersFactory: Parameters={parameters} (from Items)");
                return parameters;
            }

            var defaultParameters = LocalizedEvent<UpdaterTaskReportUnion>.GetDefaultParameters();
            defaultParameters.SeverityFlags = _severity;
            defaultParameters.From = _from;
            defaultParameters.To = _to;
            defaultParameters.SearchValue = _searchValue;
            Tracer.TraceInformation($"ParametersFactory: Parameters={defaultParameters} (new)");

            return defaultParameters;
        }

        private void ItemsChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            Tracer.TraceInformation("ItemsChanged() was called");

            // The count is captured when the event fires, before waiting on the clearing-time
            // query.
            var reports = (IReportCollection<object>) sender!;
            var reportsCount = reports.Count;
            Tracer.TraceInformation($"ItemsChanged: Number of reports={reportsCount}");

            // Continues on the UI thread once the clearing-time query finishes.
            _lastClearedTime!.ContinueOnUi(clearingTime =>
            {
                // If already unsubscribed from events of current collection - drop this method call
                if (Items != reports)
                {
                    Tracer.TraceWarning("Already unsubcribed from events of this collection");
                    return;
                }

                // A non-empty collection means events are available and a pending deep-linked
                // event is selected. An empty one shows the cleared state when a clearing time is
                // known, and the no-events state otherwise.
                if (reportsCount > 0)
                {
                    EventsAvailable = EventsAvailability.EventsAvailable;
                    TrySetSelectedItem();
                }
                else if (clearingTime != null)
                {
                    LastClearingTime = clearingTime.Value;
                    EventsAvailable = EventsAvailability.EventsCleared;
                }
                else
                {
                    EventsAvailable = EventsAvailability.NoEvents;
                }
                UpdateCommands();
            });
        }

        private void Items_OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Loading start and end change whether Save and Update may run.
            if (e.PropertyName == "IsLoading")
                UpdateCommands();
        }

        private void TrySetSelectedItem()
        {
            Tracer.TraceInformation($"TrySetSelectedItem: {_selectedId}");

            // Nothing to select unless a deep link or UpdateReport set an id.
            if (_selectedId is null)
                return;

            if (TryFindReportEvent(_selectedId, out var selectedItem))
            {
                Tracer.TraceInformation($"Selected item was found: {_selectedId}");
                selectedItem!.IsSelected = true;
                SelectedItem = selectedItem;
            }
            // Cleared whether or not the event was found, so later collection changes do not
            // reselect it.
            _selectedId = null;
        }

        private bool TryFindReportEvent(ReportId reportId, out ISelectableEvent? selectedItem)
        {
            // Called only after a non-empty change, so index 0 exists. When the first item is a
            // virtual group, the group is expanded and no event is returned.
            if (Items![0] is IVirtualGroup virtualGroup)
            {
                virtualGroup.IsExpanded = true;
                selectedItem = null;
            }
            else
            {
                // Looks only at the first 500 selectable events and matches the EventId exactly
                // and the TimeStamp within 100000 in either direction.
                selectedItem = Items
                    .OfType<ISelectableEvent>()
                    .Take(500)
                    .FirstOrDefault(i => i.EventId == reportId.EventId &&
                                         Math.Abs(i.TimeStamp - reportId.TimeStamp) < 100000);
            }

            return selectedItem is not null;
        }

        private DateTime GetInitialDate()
        {
            // One day before the install date, passed through EnsureIsInCalendarRange. Until the
            // install date arrives, this is derived from the day before MinDate.
            return _installDate.AddDays(-1).EnsureIsInCalendarRange();
        }
    }
}
