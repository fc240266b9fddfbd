/*
 * Base view model for a report pane. Activate or Refresh calls Update, which asks the items
 * factory for a new report collection for the pane type and query window. The ReportItems setter
 * subscribes to that collection. Its change events then rebuild the Items row view models by
 * difference, restore the selection that Refresh remembered, and re-evaluate the Refresh and Clear
 * commands. Clear empties the backing tables on a thread pool thread and then reloads on the UI
 * thread. While it runs, IsClearing keeps both commands disabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Collections.ViewModels;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Updater;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Kart.UI.Reports.ViewModel.Reports
{
    public abstract class BaseReportViewModel : BaseViewModel, IActivationAware
    {
        private readonly ReportsItemsFactory _reportsItemsFactory;
        private readonly EventsPaneType _eventsPaneType;

        private object _selected;
        /// <summary>
        /// Only the current collection is subscribed; the setter removes the handlers from the old
        /// one before adding them to the new one.
        /// </summary>
        private NorveVia.Kis.UI.Reporting.Model.IReportCollection<object> _reportItems;
        /// <summary>
        /// Set by Refresh and consumed once by TrySetSelectedItem after the next non-empty
        /// collection change.
        /// </summary>
        private ReportId _selectedId;

        private readonly DelegateCommand _refreshCommand;
        private readonly DelegateCommand _clearCommand;        
        private bool _isClearing;

        /// <summary>
        /// Table names handed to the report cleaner; which ones are cleared depends on the pane
        /// type.
        /// </summary>
        private const string MalwareReportTableName = "MalwareScanDetectReport";
        private const string VulnerabilityReportTableName = "VulnScanDetectReport";
        private const string DownloadScanReportTableName = "DownloadScanReport";
        private const string SystemWatcherReportTableName = "SwReport";


        /// <summary>
        /// Subclasses build one row view model per raw report item; it is called only for items
        /// newly added in UpdateItems.
        /// </summary>
        protected abstract BaseReportItemViewModel CreateViewModel(object reportItem);
        public ObservableCollection<BaseReportItemViewModel> Items { get; } = new ObservableCollection<BaseReportItemViewModel>();

        protected BaseReportViewModel(ReportsItemsFactory reportsItemsFactory, EventsPaneType eventsPaneType,
            NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade.IReportCleanerProxy reportCleaner)
        {
            Guard.ArgumentIsNotNull(reportCleaner, nameof(reportCleaner));

            _reportsItemsFactory = Guard.EnsureArgumentIsNotNull(reportsItemsFactory, nameof(reportsItemsFactory));
            _eventsPaneType = eventsPaneType;

            // The query window runs from one year before to one year after construction time. It
            // is set once here and is not moved by later refreshes.
            QueryParameters = LocalizedEvent<UpdaterTaskReportUnion>.GetDefaultParameters();
            QueryParameters.From = DateTime.Now.AddYears(-1);
            QueryParameters.To = DateTime.Now.AddYears(1);
                        
            _refreshCommand = new DelegateCommand(() =>
            {
                // The id is remembered only when the selection is an IBaseEvent. The event id is
                // cast to uint for ReportId.
                if (Selected is IBaseEvent baseEvent)
                {
                    _selectedId = new ReportId() { EventId = (uint)baseEvent.EventId, TimeStamp = baseEvent.TimeStamp };
                }

                Update();
            }, CanExecuteUpdateReport);

            _clearCommand = new DelegateCommand(() =>
            {
                // Set before the background work starts, so both commands are disabled at once and
                // a second Clear cannot start.
                IsClearing = true;
                Executers.InTpAsync(() =>
                {
                    Tracer.TraceInformation($"Trying to clear the report {GetType().Name}");
                    // The Blocked pane clears all four tables. The malware and vulnerability panes
                    // clear only their own table, and any other pane type throws.
                    List<string> clearedTables = _eventsPaneType switch
                    {
                        EventsPaneType.KartMalware => new()
                        {
                            MalwareReportTableName,
                        },
                        EventsPaneType.KartVulnerability => new()
                        {
                            VulnerabilityReportTableName
                        },
                        EventsPaneType.Blocked => new()
                        {
                            MalwareReportTableName,
                            DownloadScanReportTableName,
                            SystemWatcherReportTableName,
                            VulnerabilityReportTableName
                        },
                        _ => throw new UnexpectedValueException(_eventsPaneType, nameof(_eventsPaneType)),
                    };

                    return reportCleaner.CleanSync(clearedTables);
                }).ContinueOnUi(success =>
                {
                    Tracer.TraceInformation($"Report {GetType().Name} was cleared, result = {success}");

                    // The reload runs whether or not the clean succeeded. IsClearing is reset
                    // afterwards, and that re-enables both commands.
                    Update();
                    IsClearing = false;
                });
            }, () => !IsClearing);
        }

        public NorveVia.Kis.UI.Reporting.Model.IReportCollection<object> ReportItems
        {
            get => _reportItems;
            set
            {
                // Assigning the same instance again is ignored, so handlers are never attached
                // twice to one collection.
                if (_reportItems == value)
                {
                    return;
                }

                Tracer.TraceInformation("Items collection has been changed");

                if (_reportItems != null)
                {
                    Tracer.TraceInformation("Removed CollectionChanged and PropertyChanged event handlers");

                    _reportItems.CollectionChanged -= ItemsChanged;
                    _reportItems.PropertyChanged -= Items_OnPropertyChanged;
                }

                _reportItems = value;

                if (value != null)
                {
                    Tracer.TraceInformation("Added CollectionChanged and PropertyChanged event handlers");

                    value.CollectionChanged += ItemsChanged;
                    value.PropertyChanged += Items_OnPropertyChanged;
                }
            }
        }

        public object Selected
        {
            get => _selected;
            // Any change of selection collapses the details of every row.
            set => SetProperty(ref _selected, value, () => ResetShowDetails(), nameof(Selected));
        }

        public ICommand Refresh => _refreshCommand;

        public ICommand Clear => _clearCommand;

        /// <summary>
        /// Each activation reloads the report from scratch.
        /// </summary>
        public virtual void Activate() => Update();
        public virtual void Deactivate() { }

        /// <summary>
        /// With exclude given, that one row keeps its details open and all others are collapsed.
        /// </summary>
        protected void ResetShowDetails(BaseReportItemViewModel exclude = null)
        {
            (exclude != null ? Items.Except(new[] { exclude }) : Items)
                .ForEach(i => i.IsShowDetails = false);
        }

        protected void Update()
        {
            (ReportItems as ITimeFiltering)?.CancelSearch();
            this.ReportItems = _reportsItemsFactory.ItemsFactory(_eventsPaneType, this.QueryParameters);
            var count = this.ReportItems.Count;
        }

        protected QueryParameters QueryParameters { get; }

        /// <summary>
        /// Syncs Items with the collection by difference. For example, if rows exist for A and B
        /// and the collection holds A and C, a row is created for C and the row for B is removed,
        /// while A keeps its row and its state. Except works on sets, so a repeated raw item yields
        /// one new row.
        /// </summary>
        private void UpdateItems()
        {
            Executers.InUiSyncOrAsync(() =>
            {
                // A null collection counts as empty, which removes every row.
                List<object> allItems = _reportItems == null ? new() : _reportItems.ToList();
                List<object> reportsItems = Items.Select(i => i.ReportItem).ToList();
                
                var addingItems = allItems.Except(reportsItems).ToArray();
                var removingItems = reportsItems.Except(allItems).ToArray();

                var removedViewModels = Items.Where(i => removingItems.Contains(i.ReportItem)).ToList();
                Items.AddRange(addingItems.Select(i => CreateViewModel(i)));
                Items.RemoveRange(removedViewModels);
            });
        }

        private void ItemsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Tracer.TraceInformation("ItemsChanged() was called");

            // Events from anything other than a report collection are ignored.
            if (sender is not NorveVia.Kis.UI.Reporting.Model.IReportCollection<object> reportCollection)
            {
                return;
            }

            var count = reportCollection.Count;

            Tracer.TraceMethodInfo($"Number of reports={count}");

            // A late event from a collection that has already been replaced is ignored, so it
            // cannot overwrite rows built from the newer one.
            if (ReportItems != reportCollection)
            {
                Tracer.TraceWarning("Already unsubcribed from events of this collection");
                return;
            }
            
            UpdateItems();

            // The selection is restored only once the collection has items; the remembered id is
            // kept until then. It is queued on the UI thread behind UpdateItems, so the rows it
            // searches are already rebuilt.
            if (count > 0)
            {
                Executers.InUiSyncOrAsync(TrySetSelectedItem);
            }

            // Item changes can alter Count and IsLoading, so both commands are re-evaluated.
            UpdateCommands();
        }

        private void TrySetSelectedItem()
        {
            Tracer.TraceMethodInfo($"{_selectedId}");

            if (_selectedId != null)
            {
                if (TryFindReportEvent(_selectedId, out var selectedItem))
                {
                    Tracer.TraceInformation($"Selected item was found: {_selectedId}");

                    selectedItem.IsSelected = true;
                    Selected = selectedItem;
                }

                // The id is cleared whether or not a match was found, so restoring is attempted
                // only once per Refresh.
                _selectedId = null;
            }
        }

        private bool TryFindReportEvent(ReportId reportId, out ISelectableEvent selectedItem)
        {
            // Only the first 500 rows are searched. A row matches on equal event id and a
            // timestamp difference strictly below 100000. For example, with a stored 1000000, a
            // row at 1050000 matches, but a row at 1100000 does not, because the difference of
            // exactly 100000 is not below the limit.
            selectedItem = Items.OfType<ISelectableEvent>()
                .Take(500)
                .FirstOrDefault(i => i.EventId == (long)reportId.EventId && Math.Abs(i.TimeStamp - reportId.TimeStamp) < 100000);
            return selectedItem != null;
        }

        private void Items_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsLoading changes matter here, because CanExecuteUpdateReport reads that
            // property.
            if (e.PropertyName == nameof(ILoading.IsLoading))
            {
                UpdateCommands();
            }
        }

        private void UpdateCommands()
        {
            _refreshCommand.RaiseCanExecuteChanged();
            _clearCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Refresh needs a loaded collection that is not loading, and no clear in progress. Clear
        /// checks only IsClearing.
        /// </summary>
        private bool CanExecuteUpdateReport() => this.ReportItems != null && !this.ReportItems.IsLoading && !IsClearing;

        private bool IsClearing
        {
            get => _isClearing;
            // The callback re-evaluates both commands, because both depend on IsClearing.
            set => SetProperty(ref _isClearing, value, () =>
            {
                _refreshCommand.RaiseCanExecuteChanged();
                _clearCommand.RaiseCanExecuteChanged();
            }, nameof(IsClearing));
        }
    }
}
