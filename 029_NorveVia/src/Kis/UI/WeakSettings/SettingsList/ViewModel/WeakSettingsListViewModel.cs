/*
 * Backs the weak-settings list screen. The constructor starts a background task that obtains the
 * per-user facade, and change-event handling, reloads and subscribing or unsubscribing are chained
 * onto that task through StartOnPerUserFacadeAsync, which sets the list to Failed when the facade
 * or its event subscription is missing. Activation subscribes to change events and then reloads
 * everything, and deactivation unsubscribes. Each reload sorts the items into not-fixed, fixed and
 * ignored buckets off the UI thread, then swaps in newly built collections and the list state on
 * the UI thread. Fix-all runs on a worker task and is guarded by a volatile flag that also
 * disables its command.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.ViewModel
{
    /// <summary>
    /// ViewModel for WeakSettings (Outdated settings of OS).
    /// </summary>
    [UiEventStatistics]
    public sealed class WeakSettingsListViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>Gets the Tracer.</summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("WeakSettings");

        /// <summary>
        /// Assigned synchronously in the constructor, so continuations chained by Activate,
        /// Deactivate and change events always have a task to wait on.
        /// </summary>
        private Task _perUserFacadeRetrieverTask;
        private readonly IWeakSettingsPerUserFacadeFactory _weakSettingsPerUserFacadeFactory;
        private readonly WeakSettingsViewModelBuilder _viewModelBuilder;
        private WeakSettingsPerUserFacadeEventsSubscription _weakSettingsPerUserFacadeEventsSubscription;
        /// <summary>
        /// Filled through a ref argument on the retriever task and read from other threads after
        /// that task completes.
        /// </summary>
        private IWeakSettingsPerUserFacade _weakSettingsPerUserFacade;
        private ObservableCollection<WeakSettingInfoViewModel> _notFixedWeakSettings = new ObservableCollection<WeakSettingInfoViewModel>();
        private ObservableCollection<WeakSettingInfoViewModel> _fixedWeakSettings = new ObservableCollection<WeakSettingInfoViewModel>();
        private ObservableCollection<WeakSettingInfoViewModel> _ignoredWeakSettings = new ObservableCollection<WeakSettingInfoViewModel>();
        private bool _isFixedWeakSettingsCollectionExpanded;
        private bool _isIgnoredWeakSettingsCollectionExpanded;
        private WeakSettingListStates _listState;
        /// <summary>
        /// Volatile because it is set on the UI thread in FixAll and cleared on the worker task.
        /// </summary>
        private volatile bool _fixAllInProcess;
        private readonly DelegateCommand _fixAllCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="WeakSettingsListViewModel"/> class.
        /// </summary>
        /// <param name="weakSettingsPerUserFacadeFactory">The weak settings facade.</param>
        /// <param name="viewModelBuilder">viewModelBuilder</param>
        public WeakSettingsListViewModel(IWeakSettingsPerUserFacadeFactory weakSettingsPerUserFacadeFactory, WeakSettingsViewModelBuilder viewModelBuilder)
        {
            Guard.ArgumentIsNotNull(weakSettingsPerUserFacadeFactory, nameof(weakSettingsPerUserFacadeFactory));
            Guard.ArgumentIsNotNull(viewModelBuilder, nameof(viewModelBuilder));
            
            _weakSettingsPerUserFacadeFactory = weakSettingsPerUserFacadeFactory;
            _viewModelBuilder = viewModelBuilder;
            // The list stays in Loading until the first UpdateCollections succeeds or
            // StartOnPerUserFacadeAsync reports Failed.
            ListState = WeakSettingListStates.Loading;
            _fixAllCommand = new DelegateCommand(FixAll, CanFixAll);
            
            // Retrieval runs in the background, so the constructor does not block on the native
            // factory.
            GetPerUserFacadeAsync();
        }

        public ICommand FixAllCommand => _fixAllCommand;
        //Observable collections HasXX are needed because binding to collection count generates additional TwoWay binding
        public bool HasNotFixedWeakSettings => NotFixedWeakSettings.Count > 0;

        /// <summary>
        /// Gets the weak settings that are in <see cref="WeakSettingStatus.NotFixed"/> or <see cref="WeakSettingStatus.CouldNotBeFixed"/> status.
        /// </summary>
        public ObservableCollection<WeakSettingInfoViewModel> NotFixedWeakSettings
        {
            get => _notFixedWeakSettings;
            // The collections are replaced as a whole rather than modified in place, so
            // HasNotFixedWeakSettings has to be raised here along with the collection itself.
            private set
            {
                _notFixedWeakSettings = value;
                RaisePropertyChanged(nameof(NotFixedWeakSettings));
                RaisePropertyChanged(nameof(HasNotFixedWeakSettings));
            }
        }

        /// <summary>
        /// Gets the weak settings that are in <see cref="WeakSettingStatus.Fixed"/> status.
        /// </summary>
        public ObservableCollection<WeakSettingInfoViewModel> FixedWeakSettings
        {
            get => _fixedWeakSettings;
            private set
            {
                _fixedWeakSettings = value;
                RaisePropertyChanged(nameof(FixedWeakSettings));
            }
        }

        /// <summary>
        /// Gets the weak settings that are in <see cref="WeakSettingStatus.Ignored"/> status.
        /// </summary>
        public ObservableCollection<WeakSettingInfoViewModel> IgnoredWeakSettings
        {
            get => _ignoredWeakSettings;
            private set
            {
                _ignoredWeakSettings = value;
                RaisePropertyChanged(nameof(IgnoredWeakSettings));
            }
        }

        /// <summary>
        /// Gets the state of the list.
        /// </summary>
        public WeakSettingListStates ListState
        {
            get => _listState;
            set
            {
                _listState = value;
                RaisePropertyChanged(nameof(ListState));
            }
        }

        /// <summary>
        /// Indicates if FixedWeakSettings is in expanded state
        /// </summary>
        public bool IsFixedWeakSettingsCollectionExpanded
        {
            get => _isFixedWeakSettingsCollectionExpanded;
            set
            {
                _isFixedWeakSettingsCollectionExpanded = value;
                RaisePropertyChanged(nameof(IsFixedWeakSettingsCollectionExpanded));
            }
        }
        
        /// <summary>
        /// Indicates if IgnoredWeakSettings is in expanded state
        /// </summary>
        public bool IsIgnoredWeakSettingsCollectionExpanded
        {
            get => _isIgnoredWeakSettingsCollectionExpanded;
            set
            {
                _isIgnoredWeakSettingsCollectionExpanded = value;
                RaisePropertyChanged(nameof(IsIgnoredWeakSettingsCollectionExpanded));
            }
        }

        /// <summary>
        /// Returns false before the facade has been retrieved or after retrieval failed. Otherwise
        /// it queries the facade on every read.
        /// </summary>
        public bool IsAdmin => _weakSettingsPerUserFacade?.IsAdmin() ?? false;

        /// <inheritdoc />
        public void Activate()
        {
            // The reload is chained after the subscription continuation, so the first full load
            // runs after the change handler has been attached. If the facade is missing, both
            // steps set the list to Failed.
            Subscribe().ContinueWith(t => UpdateAll());
        }

        /// <inheritdoc />
        public void Deactivate()
        {
            Unsubscribe();
        }

        private void OnWeakSettingsChangedEvent(IList<WeakSettingInfo> items)
        {
            // The items from the event are used directly rather than re-read from the facade, but
            // they are still queued behind the retriever task.
            StartOnPerUserFacadeAsync(() => UpdateCollections(items));
        }

        private void UpdateAll()
        {
            StartOnPerUserFacadeAsync(() =>
            {
                // A full reload reads the current settings from the facade. Change events instead
                // supply their own item list.
                var items = _weakSettingsPerUserFacade.GetWeakSettings();
                UpdateCollections(items);
                // ReSharper disable once UnusedVariable
                var unused = InUiAsync(() =>
                    IsFixedWeakSettingsCollectionExpanded = IsIgnoredWeakSettingsCollectionExpanded = NotFixedWeakSettings.Count==0);
            });
        }

        private void UpdateCollections(IList<WeakSettingInfo> items)
        {
            var ignoredItems = new List<WeakSettingInfo>();
            var fixedItems = new List<WeakSettingInfo>();
            var notFixedItems = new List<WeakSettingInfo>();
            foreach (var item in items)
            {
                switch (item.Status)
                {
                    // CouldNotBeFixed items are shown together with NotFixed ones.
                    case WeakSettingStatus.CouldNotBeFixed:
                    case WeakSettingStatus.NotFixed:
                        notFixedItems.Add(item);
                        break;
                    case WeakSettingStatus.Fixed:
                        fixedItems.Add(item);
                        break;
                    case WeakSettingStatus.Ignored:
                        ignoredItems.Add(item);
                        break;
                    default:
                        // The throw happens before any UI update, so the previously shown
                        // collections stay in place.
                        throw new UnexpectedValueException(item.Status);
                }
            }
            Tracer.TraceInformation($"Update collections:\nFixed:\n{fixedItems.GetTraceInformation()}NotFixed:\n{notFixedItems.GetTraceInformation()}Ignored:\n{ignoredItems.GetTraceInformation()}");
            // InUiSync holds the worker until the UI thread has swapped the collections, so the
            // item view models are created on the UI thread.
            Executers.InUiSync(() =>
            {
                IgnoredWeakSettings = new ObservableCollection<WeakSettingInfoViewModel>(ignoredItems.Select(CreateInfoViewModel));
                FixedWeakSettings = new ObservableCollection<WeakSettingInfoViewModel>(fixedItems.Select(CreateInfoViewModel));
                NotFixedWeakSettings = new ObservableCollection<WeakSettingInfoViewModel>(notFixedItems.Select(CreateInfoViewModel));
                // Any item at all, even one that is fixed or ignored, gives HasWeakSettings. For
                // example, three fixed items and nothing else still give HasWeakSettings, and only
                // an empty list gives Ok.
                ListState = items.Count > 0 ? WeakSettingListStates.HasWeakSettings : WeakSettingListStates.Ok;
                // CanFixAll depends on ListState and the new not-fixed collection, so the
                // command's availability is re-queried after the swap.
                _fixAllCommand.RaiseCanExecuteChanged();
            });
        }

        private WeakSettingInfoViewModel CreateInfoViewModel(WeakSettingInfo info)
        {
            // UpdateCollections is only reached through StartOnPerUserFacadeAsync actions, which
            // run only when the facade is present.
            Guard.Assert(_weakSettingsPerUserFacade != null, $"{nameof(IWeakSettingsPerUserFacade)} can't be null");
            return _viewModelBuilder.CreateInfoViewModel(info, _weakSettingsPerUserFacade);
        }
       
       private void GetPerUserFacadeAsync()
        {
            _perUserFacadeRetrieverTask = Task.Factory.StartNew(() =>
            {
                Tracer.TraceInformation("Retrieving per user facade");
                // The factory fills the facade through the ref argument, and only sOk is treated
                // as success.
                var resultCode = _weakSettingsPerUserFacadeFactory.GetPerUserFacade(ref _weakSettingsPerUserFacade);
                if (resultCode == ResultCode.sOk)
                {
                    Guard.Assert(_weakSettingsPerUserFacade != null, $"{nameof(IWeakSettingsPerUserFacade)} can't be null");
                    // The event subscription is queried from the facade itself. Both this and the
                    // facade must be non-null for any chained action to run.
                    _weakSettingsPerUserFacadeEventsSubscription = _weakSettingsPerUserFacade.QueryInterface<WeakSettingsPerUserFacadeEventsSubscription>();
                    Guard.Assert(_weakSettingsPerUserFacadeEventsSubscription != null, $"{nameof(WeakSettingsPerUserFacadeEventsSubscription)} can't be null");
                }
                else
                {
                    Tracer.TraceInformation($"{nameof(IWeakSettingsPerUserFacadeFactory.GetPerUserFacade)} returned {resultCode}. Cannot further query interface.");
                    // Clearing the facade makes IsAdmin return false and makes
                    // StartOnPerUserFacadeAsync report Failed.
                    _weakSettingsPerUserFacade = null;
                }
            });
        }

        private Task StartOnPerUserFacadeAsync(Action action)
        {
            // ContinueWith runs when the retriever finishes however it ended, so a faulted
            // retrieval also leads to the null check and the Failed state.
            return _perUserFacadeRetrieverTask.ContinueWith(t =>
            {
                if ((_weakSettingsPerUserFacade != null) && (_weakSettingsPerUserFacadeEventsSubscription != null))
                {
                    action();
                }
                else
                {
                    // ReSharper disable once UnusedVariable
                    var unused = InUiAsync(() =>
                    {
                        // ListState is bound to the view, so the Failed state is set on the UI
                        // thread.
                        ListState = WeakSettingListStates.Failed;
                    });
                }
            });
        }

        private Task Subscribe()
        {
            return StartOnPerUserFacadeAsync(() => _weakSettingsPerUserFacadeEventsSubscription.OnWeakSettingsChangedEvent += OnWeakSettingsChangedEvent);
        }

        private void Unsubscribe()
        {
            StartOnPerUserFacadeAsync(() => _weakSettingsPerUserFacadeEventsSubscription.OnWeakSettingsChangedEvent -= OnWeakSettingsChangedEvent);
        }

        private void FixAll()
        {
            // The check covers a repeated invoke before the command has re-evaluated; CanFixAll
            // also checks the flag.
            if (_fixAllInProcess) return;
            _fixAllInProcess = true;
            // Disables the fix-all command at once, before the worker task starts.
            _fixAllCommand.RaiseCanExecuteChanged();
            Task.Factory.StartNew(() =>
            {
                // The facade is called directly here, not through StartOnPerUserFacadeAsync.
                // CanFixAll requires HasWeakSettings, which is set only after a load with the
                // facade present. The lists are not rebuilt here; new statuses appear only through
                // a change event or the next UpdateAll.
                _weakSettingsPerUserFacade.FixAllWeakSettings();
                _fixAllInProcess = false;
                // ReSharper disable once UnusedVariable
                var unused = InUiAsync(_fixAllCommand.RaiseCanExecuteChanged);
            });
        }

        /// <summary>
        /// The command is enabled when the list has settings, at least one not-fixed item can be
        /// fixed, and no fix-all is running. For example, two not-fixed items where one has
        /// CouldBeFixed true enable it.
        /// </summary>
        private bool CanFixAll() => ListState == WeakSettingListStates.HasWeakSettings && NotFixedWeakSettings.Any(vm => vm.CouldBeFixed) && !_fixAllInProcess;
    }
}
