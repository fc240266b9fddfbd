/*
 * Shows the firewall's network adapters and their connections as a two-level tree, and writes the
 * user's edits back into the network watcher settings. A reload asks the task manager for live
 * network data and rereads the settings. It drops deleted adapters and deleted or hidden zones,
 * then builds one item for each remaining adapter and zone. It runs once after construction and
 * again whenever the settings controller reports a change. Edit commands work on shallow copies
 * held in the Editable properties, and Commit copies their values into the matching zones and
 * adapters of the working settings object before applying it.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using System.Windows.Threading;
    using NorveVia.Kis.UI.Common;
    using NorveVia.Kis.UI.Services.Extensions;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Enums.Platform;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.UI.Services.Network;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Core.RelayCommand;
    using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Extensions.Collections;
    using NorveVia.UI.Framework.Extensions.DateTimes;
    using NorveVia.UI.Framework.Extensions.Enums;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.NativeMethods.Api.Winspool;
    using NorveVia.UI.Framework.NativeMethods.Api.Winspool.Enums;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

    /// <summary>
    /// Модель представления списка сетей сетевого экрана.
    /// </summary>
    public sealed class FirewallNetworksViewModel : BaseViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Settings");

        /// <summary>
        /// Working settings object: replaced on every successful reload, and changed in place by
        /// Commit, DeleteItem and NetworkTypeChanged before being handed back to the controller.
        /// </summary>
        private NWSettings _networkWatcherSettings;
        private ListEditionState _dialogMode;
        private ListEditionState _subnetworkAreaMode;
        private object _selectedItem;
        private string _selectedSubnetwork;
        private bool _isNetworkColumnVisible;
        private bool _isStatusColumnVisible;
        private bool _isNetworkTypeVisible;
        /// <summary>
        /// Holds 0 until the printer load has started and 1 afterwards; it is an int so that
        /// Interlocked.CompareExchange can switch it.
        /// </summary>
        private int _isPrinterListInitialized;
        private readonly ISettingsApplier _settingsApplier;
        private readonly ITaskManager _taskManager;
        private readonly ISettingsWithLevel<NWSettings> _networkWatcherSettingsController;
        /// <summary>
        /// One instance is given to every editable connection item as its printer list, so the
        /// names added when the background load finishes reach all of those items.
        /// </summary>
        private readonly ObservableCollection<string> _printersList = new ObservableCollection<string>();

        /// <summary>
        /// Создает модель представления списка сетей.
        /// </summary>
        /// <param name="settingsManager">Менеджер настроек.</param>
        /// <param name="settingsApplier">Применитель агрегированных настроек.</param>
        /// <param name="taskManager">Менеджер задач.</param>
        public FirewallNetworksViewModel(
            IPlatformSettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            ITaskManager taskManager)
        {
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            Guard.ArgumentIsNotNull(taskManager, null, nameof(taskManager));
            Guard.ArgumentIsNotNull(settingsApplier, null, nameof(settingsApplier));

            _settingsApplier = settingsApplier;
            _taskManager = taskManager;
            // The controller is kept for later reloads and applies; the settings object it returns
            // here must not be null, or the guard below throws.
            _networkWatcherSettingsController = settingsManager.NetworkWatcherSettings;
            _networkWatcherSettings = _networkWatcherSettingsController.GetSettings();
            Guard.IsNotNull(_networkWatcherSettings, "_networkWatcherSettings must be not null.", nameof(_networkWatcherSettings));

            // Every change the controller reports rebuilds the whole tree from fresh data, and the
            // previous items are discarded.
            _networkWatcherSettingsController.Changed += (s, e) => OnProfileChanged();

            // An empty tree is set before the first load, so bindings see a non-null list and the
            // failure path of OnProfileChanged has a collection to clear.
            NetworksList = new TreeModel(new ObservableCollection<NetworkAdapterItem>());
            // The first load is queued at Loaded dispatcher priority instead of running inside the
            // constructor.
            InUiAsync(OnProfileChanged, DispatcherPriority.Loaded);

            IsNetworkColumnVisible = true;
            IsNetworkTypeVisible = true;
            IsStatusColumnVisible = true;
            DialogMode = ListEditionState.List;
            SubnetworkAreaMode = ListEditionState.List;
            SelectedSubnetwork = null;

            InitializeCommands();
        }

        /// <summary>
        /// Дерево адаптеров и подключений.
        /// </summary>
        public TreeModel NetworksList
        {
            get;
            set;
        }

        /// <summary>
        /// Выбран ли элемент списка.
        /// </summary>
        public bool IsItemSelected => _selectedItem != null;

        /// <summary>
        /// Выбранный элемент списка.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return _selectedItem;
            }

            set
            {
                // IsItemSelected is derived from this field, so its change is announced here as
                // well.
                _selectedItem = value;
                RaisePropertyChanged(nameof(SelectedItem));
                RaisePropertyChanged(nameof(IsItemSelected));
            }
        }

        /// <summary>
        /// Выбранная подсеть.
        /// </summary>
        public string SelectedSubnetwork
        {
            get
            {
                return _selectedSubnetwork;
            }

            set
            {
                _selectedSubnetwork = value;
                RaisePropertyChanged(nameof(SelectedSubnetwork));
            }
        }

        /// <summary>
        /// Text of the subnetwork being entered; it raises no change notification, and
        /// CommitSubnetwork and CanCommitSubnetwork read it directly.
        /// </summary>
        public string EditableSubnetwork
        {
            get;
            set;
        }

        public object EditableItem
        {
            get;
            set;
        }

        /// <summary>
        /// Shallow copy of the connection chosen for editing; Commit writes its values to every
        /// zone with the same ZoneID, and null means no connection is being edited.
        /// </summary>
        public NetworkConnectionItem EditableNetworkConnectionItem
        {
            get;
            set;
        }

        /// <summary>
        /// Shallow copy of the adapter chosen for editing; Commit matches it to settings adapters
        /// by AdapterId, and null means no adapter is being edited.
        /// </summary>
        public NetworkAdapterItem EditableNetworkAdapterItem
        {
            get;
            set;
        }

        /// <summary>
        /// Удалось ли получить данные о сетях.
        /// </summary>
        public bool IsNetworksAvailable
        {
            // Set at the end of each reload, and true only when the network watcher ask action
            // returned Ok.
            get;
            private set;
        }

        public ICommand DeleteCommand
        {
            get;
            private set;
        }

        public ICommand EditCommand
        {
            get;
            private set;
        }

        public ICommand CommitCommand
        {
            get;
            private set;
        }

        public ICommand CancelCommand
        {
            get;
            private set;
        }

        public ICommand DeleteSubnetworkCommand
        {
            get;
            private set;
        }

        public ICommand EditSubnetworkCommand
        {
            get;
            private set;
        }

        public ICommand CommitSubnetworkCommand
        {
            get;
            private set;
        }

        public ICommand CancelSubnetworkCommand
        {
            get;
            private set;
        }

        public bool IsNetworkColumnVisible
        {
            get
            {
                return _isNetworkColumnVisible;
            }

            set
            {
                _isNetworkColumnVisible = value;
                RaisePropertyChanged(nameof(IsNetworkColumnVisible));
            }
        }

        public bool IsNetworkTypeVisible
        {
            get
            {
                return _isNetworkTypeVisible;
            }

            set
            {
                _isNetworkTypeVisible = value;
                RaisePropertyChanged(nameof(IsNetworkTypeVisible));
            }
        }

        public bool IsStatusColumnVisible
        {
            get
            {
                return _isStatusColumnVisible;
            }

            set
            {
                _isStatusColumnVisible = value;
                RaisePropertyChanged(nameof(IsStatusColumnVisible));
            }
        }

        public ListEditionState DialogMode
        {
            get
            {
                return _dialogMode;
            }

            set
            {
                _dialogMode = value;
                RaisePropertyChanged(nameof(DialogMode));
                // SelectedItem is announced too, so bound views read the selection again whenever
                // the dialog switches between list and edit modes.
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        public ListEditionState SubnetworkAreaMode
        {
            get
            {
                return _subnetworkAreaMode;
            }

            set
            {
                _subnetworkAreaMode = value;
                RaisePropertyChanged(nameof(SubnetworkAreaMode));
            }
        }

        private ObservableCollection<string> PrintersList
        {
            get
            {
                // The first read swaps 0 for 1, gets 0 back and starts the load; later reads get 1
                // back and skip it. Until the task finishes, callers receive the same, still
                // empty, collection.
                if (Interlocked.CompareExchange(ref _isPrinterListInitialized, 1, 0) == 0)
                {
                    InitializePrinterListAsync();
                }

                return _printersList;
            }
        }

        /// <summary>
        /// Wraps the possibly null editable connection for the check in CanCommitSubnetwork.
        /// </summary>
        private Option<NetworkConnectionItem> EditableNetworkConnectionItemOption => Option.FromReference(EditableNetworkConnectionItem);

        private void InitializeCommands()
        {
            // DeleteItem and EditItem receive the command parameter as an object, while the
            // subnetwork commands act on SelectedSubnetwork and EditableSubnetwork instead of a
            // parameter.
            DeleteCommand = CommandBuilder.GetCommandWithParamsForSingle<object>(DeleteItem, CanDeleteItem);
            EditCommand = CommandBuilder.GetCommandWithParamsForSingle<object>(EditItem);
            CommitCommand = new DelegateCommand(CommitAndClose);
            CancelCommand = new DelegateCommand(CancelEdit);
            DeleteSubnetworkCommand = new RelayCommand(DeleteSubnetwork, CanDeleteSubnetwork);
            EditSubnetworkCommand = new DelegateCommand(EditSubnetwork);
            CommitSubnetworkCommand = new RelayCommand(CommitSubnetwork, CanCommitSubnetwork);
            CancelSubnetworkCommand = new DelegateCommand(CancelSubnetwork);
        }

        private void OnProfileChanged()
        {
            Trace.TraceInformation("FirewallNetworksViewModel : OnProfileChanged");

            var netwatchData = new NWdata();
            // The NWdata instance passed to this ask action is read later by
            // CreateEditableNetworkConnectionItem to find each zone's addresses.
            PragueErrorCode result = _taskManager.TryAskAction(netwatchData, ProfileName.NetworkWatcher, AskActions.NetWatcherGetData);

            if (result != PragueErrorCode.Ok)
            {
                Trace.TraceInformation($"Unexpected NetWatcher ask action result: {result}");
                // On failure the current tree is emptied in place rather than replaced, and the
                // settings object is not reread.
                NetworksList.Reset();
            }
            else
            {
                // Replaces the working settings object, so Commit and the other writers from now
                // on change this new object.
                _networkWatcherSettings = _networkWatcherSettingsController.GetSettings();

                foreach (NetZone zone in _networkWatcherSettings.Zones)
                {
                    Trace.TraceInformation($"Network zone {zone.AdapterID}: {zone.FriendlyName}");
                }

                // A mandatory Adapters list is passed to every adapter item, and a mandatory Zones
                // list makes every zone read-only. Either one also disables both delete commands.
                bool isMandatoriedAdapter = PolicySettingsExtensions.IsMandatory(_networkWatcherSettings, "Adapters");
                bool isMandatoriedZone = PolicySettingsExtensions.IsMandatory(_networkWatcherSettings, "Zones");

                Trace.TraceInformation($"adapters are  mandatoried = {isMandatoriedAdapter}");
                Trace.TraceInformation($"zones are mandatoried = {isMandatoriedZone}");

                // Adapters flagged Deleted are left out; their zones then appear under no adapter,
                // because zones are only attached to a listed adapter.
                var adapters = new ObservableCollection<NetworkAdapterItem>(
                    _networkWatcherSettings.Adapters
                        .Where(CheckAdapterNotDeleted)
                        .Select(adapter => new NetworkAdapterItem(adapter, isMandatoriedAdapter)));

                foreach (NetworkAdapterItem adapterItem in adapters)
                {
                    Trace.TraceInformation($"Creating {adapterItem}");

                    uint adapterId = adapterItem.AdapterId;

                    // A zone is attached when its AdapterID equals this adapter's id and it is
                    // visible and not deleted.
                    adapterItem.Children = new ObservableCollection<NetworkConnectionItem>(
                        _networkWatcherSettings.Zones
                            .Where(zone => zone.AdapterID == adapterId && CheckZoneVisibleAndNotDeleted(zone))
                            .Select(zone =>
                            {
                                var networkState = (NetworkStates)zone.State;
                                var networkSettings = (NetworkSettings)zone.Settings;

                                // Zones whose TypeOfInterface equals 100 get a read-only item, and
                                // so does every zone when the Zones list is mandatory; all others
                                // get an editable item.
                                return zone.TypeOfInterface == 100 || isMandatoriedZone
                                    ? CreateNonEditableNetworkConnectionItem(zone, networkState)
                                    : CreateEditableNetworkConnectionItem(netwatchData, zone, networkState, networkSettings);
                            }));

                    foreach (NetworkConnectionItem connectionItem in adapterItem.Children)
                    {
                        Trace.TraceInformation($"Creating {connectionItem}");

                        // Each connection links back to its adapter and reports network type
                        // changes to this view model, which applies them at once.
                        connectionItem.ParentAdapter = adapterItem;
                        connectionItem.NetworkTypeChanged += NetworkTypeChanged;
                    }
                }

                // The tree is replaced on each successful load. The explicit notification is
                // needed because the auto-property setter raises none.
                NetworksList = new TreeModel(adapters);
                RaisePropertyChanged(nameof(NetworksList));
            }

            // Updated on both paths, so a failed load after a good one hides the network data
            // again.
            IsNetworksAvailable = result == PragueErrorCode.Ok;
            RaisePropertyChanged(nameof(IsNetworksAvailable));
        }

        private NetworkConnectionItem CreateEditableNetworkConnectionItem(
            NWdata nwData,
            NetZone zone,
            NetworkStates networkState,
            NetworkSettings networkSettings)
        {
            // Addresses are matched to the zone by ID; when none match, the Networks list is left
            // empty instead of failing.
            ZoneAddresses zoneAddresses = nwData.ZonesAddresses.FirstOrDefault(addresses => addresses.ID == zone.ID);
            IEnumerable<IpMask> ips = zoneAddresses?.IpMasks ?? Enumerable.Empty<IpMask>();

            // Both values are single bits of the zone state, and the icon shows the connected
            // state only when Visible and Connected are both set.
            bool isConnected = EnumOperations.HasFlag((ulong)networkState, NetworkStates.Connected);
            bool isVisible = EnumOperations.HasFlag((ulong)networkState, NetworkStates.Visible);

            // Subnetworks are made from the zone's IPNets as strings, which Commit parses back.
            // Reading PrintersList here starts the printer load on the first editable zone.
            return new NetworkConnectionItem
            {
                ZoneID = zone.ID,
                Name = zone.FriendlyName,
                InitialNetworkName = zone.FriendlyName,
                NetworkType = (NetworkType)zone.Severity,
                IsNetworkTypeEditable = true,
                IsConnected = isConnected,
                NetworkIconType = NetworkConnectionItem.Convert((NetworkType)zone.Severity, isVisible && isConnected),
                Created = DateTimeExtensions.ToLocalTimeSafe(DateTimeConverter.DateTimeFrom(zone.TimeCreated)),
                Networks = new ObservableCollection<string>(ips.Select(mask => IpAddressExtensions.ConvertToString(mask))),
                Subnetworks = new ObservableCollection<string>(zone.IPNets.Select(address => IpAddressExtensions.ConvertToString(address))),
                ConnectionType = NetZoneExtention.GetNetworkConnectionType(zone),
                ConnectionName = zone.ConnectionName,
                NotifyWhenConnected = EnumOperations.HasFlag((ulong)networkSettings, NetworkSettings.NotifyWhenConnected),
                NotifyWhenNewMac = EnumOperations.HasFlag((ulong)networkSettings, NetworkSettings.NewMacNotify),
                NotifyWhenMacChange = EnumOperations.HasFlag((ulong)networkSettings, NetworkSettings.ChangeMacNotify),
                SelectDefaultPrinter = EnumOperations.HasFlag((ulong)networkSettings, NetworkSettings.DefPrinter),
                Printers = PrintersList,
                DefaultPrinter = zone.DefPrinter,
            };
        }

        /// <summary>
        /// Read-only counterpart: the same identity, type, connection state and creation time, but
        /// empty network and subnetwork lists, no notification or printer settings, and a type that
        /// cannot be edited.
        /// </summary>
        private NetworkConnectionItem CreateNonEditableNetworkConnectionItem(NetZone zone, NetworkStates networkState)
        {
            bool isConnected = EnumOperations.HasFlag((ulong)networkState, NetworkStates.Connected);
            bool isVisible = EnumOperations.HasFlag((ulong)networkState, NetworkStates.Visible);

            return new NetworkConnectionItem
            {
                ZoneID = zone.ID,
                Name = zone.FriendlyName,
                InitialNetworkName = zone.FriendlyName,
                NetworkType = (NetworkType)zone.Severity,
                IsNetworkTypeEditable = false,
                IsConnected = isConnected,
                NetworkIconType = NetworkConnectionItem.Convert((NetworkType)zone.Severity, isVisible && isConnected),
                Created = DateTimeExtensions.ToLocalTimeSafe(DateTimeConverter.DateTimeFrom(zone.TimeCreated)),
                ConnectionType = NetZoneExtention.GetNetworkConnectionType(zone),
                Networks = new ObservableCollection<string>(),
                Subnetworks = new ObservableCollection<string>(),
                ConnectionName = zone.ConnectionName,
            };
        }

        /// <summary>
        /// Runs when a connection item raises NetworkTypeChanged. Only the new type is written, not
        /// any other pending edit, and it is then applied straight away rather than waiting for
        /// Commit.
        /// </summary>
        private void NetworkTypeChanged(object sender, EventArgs args)
        {
            if (!(sender is NetworkConnectionItem editableItem))
            {
                return;
            }

            Trace.TraceInformation($"Network type changed for {editableItem}");

            // The controller is switched to bulk apply before the change is written, and this
            // handler leaves it set.
            _networkWatcherSettingsController.IsBulkApply = true;

            // Only the first zone with a matching ID is updated and applied; the break ends the
            // loop after it.
            foreach (NetZone zone in _networkWatcherSettings.Zones.Where(zone => zone.ID == editableItem.ZoneID))
            {
                zone.Severity = (uint)editableItem.NetworkType;
                SettingsExtensions.Apply(_networkWatcherSettingsController, _networkWatcherSettings, null);
                break;
            }

            // The controller's settings are then applied again through an aggregate builder, with
            // the settings-saved notification suppressed.
            _settingsApplier.MakeAggregateBuilder()
                .AddSettings(_networkWatcherSettingsController)
                .SupressSettingsSavedNotification(true)
                .Build()
                .ApplySettings();
        }

        /// <summary>
        /// Copies the edited connection and adapter copies into the working settings and applies
        /// the result through the controller. DeleteItem, DeleteSubnetwork and CommitAndClose all
        /// end up here.
        /// </summary>
        private void Commit()
        {
            NetworkConnectionItem connection = EditableNetworkConnectionItem;
            if (connection != null)
            {
                Trace.TraceInformation($"Commit settings for connection {connection}");

                // Unlike NetworkTypeChanged, this updates every zone whose ID matches, not just
                // the first.
                foreach (NetZone zone in _networkWatcherSettings.Zones.Where(zone => zone.ID == connection.ZoneID))
                {
                    zone.FriendlyName = connection.Name;
                    zone.Severity = (uint)connection.NetworkType;
                    // IPNets is rebuilt from scratch, so a subnetwork string that fails to parse
                    // is dropped from the settings and only a warning is logged.
                    zone.IPNets.Clear();

                    foreach (string subnetwork in connection.Subnetworks)
                    {
                        var mask = new IpMask();
                        if (IpAddressExtensions.ParseMask(mask, subnetwork, true))
                        {
                            zone.IPNets.Add(mask);
                        }
                        else
                        {
                            Trace.TraceWarning($"Add mask failed: can't parse {subnetwork}");
                        }
                    }

                    zone.DefPrinter = connection.DefaultPrinter;
                    // UpdateFlag sets or clears each notification and printer bit to match the
                    // edited boolean, leaving the other bits of Settings unchanged.
                    zone.Settings = EnumOperations.UpdateFlag(zone.Settings, NetworkSettings.NotifyWhenConnected, connection.NotifyWhenConnected);
                    zone.Settings = EnumOperations.UpdateFlag(zone.Settings, NetworkSettings.NewMacNotify, connection.NotifyWhenNewMac);
                    zone.Settings = EnumOperations.UpdateFlag(zone.Settings, NetworkSettings.ChangeMacNotify, connection.NotifyWhenMacChange);
                    zone.Settings = EnumOperations.UpdateFlag(zone.Settings, NetworkSettings.DefPrinter, connection.SelectDefaultPrinter);
                }
            }

            NetworkAdapterItem networkAdapter = EditableNetworkAdapterItem;
            if (networkAdapter != null)
            {
                Trace.TraceInformation($"Commit settings for adapter {networkAdapter}");

                // For an adapter only the ask-on-new-zones bit and the network type are written
                // back.
                foreach (NetAdapter adapter in _networkWatcherSettings.Adapters.Where(adapter => adapter.ID == networkAdapter.AdapterId))
                {
                    adapter.Settings = EnumOperations.UpdateFlag(adapter.Settings, NetworkAdapterSettings.AskWhenNewZones, networkAdapter.AskOnNewZones);
                    adapter.Severity = (uint)networkAdapter.NetworkType;
                }
            }

            // Apply runs even when neither editable copy is set, which happens when DeleteItem is
            // called outside an edit.
            SettingsExtensions.Apply(_networkWatcherSettingsController, _networkWatcherSettings, null);
        }

        private void InitializePrinterListAsync()
        {
            // Printer names are read on a background task, and the continuation adds them on the
            // synchronization context that was current when this method ran. If the task failed,
            // task.Result throws there.
            Task.Factory.StartNew<IEnumerable<string>>(GetInstalledPrinters)
                .ContinueWith(
                    task => _printersList.AddRange(task.Result),
                    TaskScheduler.FromCurrentSynchronizationContext());
        }

        private static IEnumerable<string> GetInstalledPrinters()
        {
            // When the spooler query fails, an empty list is returned instead of reading
            // InstalledPrinters.
            if (!CanEnumerateInstalledPrinters())
            {
                Trace.TraceInformation("Can't enumerate installed printers. Probably Print Spooler service is stopped.");
                return Enumerable.Empty<string>();
            }

            return PrinterSettings.InstalledPrinters.OfType<string>();
        }

        private static bool CanEnumerateInstalledPrinters()
        {
            // EnumPrinters is called with no buffer and a size of zero. The probe counts as
            // successful when the call returns nonzero, or when it fails but reports a required
            // buffer size in needed.
            return WinspoolDrv.EnumPrinters(
                WinspoolEnumObjectType.Default,
                null,
                WinspoolPrinterLevel.Level1,
                IntPtr.Zero,
                0,
                out int needed,
                out int returned) != 0 || needed > 0;
        }

        /// <summary>
        /// Filter for the adapter list: returns false, and logs it, when the Deleted bit of the
        /// adapter state is set.
        /// </summary>
        private bool CheckAdapterNotDeleted(NetAdapter adapter)
        {
            if (EnumOperations.HasFlag(adapter.State, NetworkStates.Deleted))
            {
                Trace.TraceInformation($"Adapter {adapter.ID} : {adapter.FriendlyName}(Deleted)");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Filter for zones: the Deleted check comes first, so a zone that is both deleted and
        /// hidden is logged only as deleted.
        /// </summary>
        private bool CheckZoneVisibleAndNotDeleted(NetZone zone)
        {
            if (EnumOperations.HasFlag(zone.State, NetworkStates.Deleted))
            {
                Trace.TraceInformation($"Zone {zone.ID} : {zone.FriendlyName}(Deleted)");
                return false;
            }

            if (!EnumOperations.HasFlag(zone.State, NetworkStates.Visible))
            {
                Trace.TraceInformation($"Zone {zone.ID} : {zone.FriendlyName}(Not Visible)");
                return false;
            }

            return true;
        }

        private void DeleteItem(object item)
        {
            if (!(item is NetworkConnectionItem networkConnectionItem))
            {
                return;
            }

            // Matches are copied with ToList before removal, because the settings collection
            // cannot be changed while it is being enumerated.
            foreach (NetZone zone in _networkWatcherSettings.Zones.Where(z => z.ID == networkConnectionItem.ZoneID).ToList())
            {
                Trace.TraceInformation($"Network connection deleted: {zone.ConnectionName}");
                _networkWatcherSettings.Zones.Remove(zone);
            }

            // Commit applies the removal, along with any pending values on the editable copies.
            Commit();
        }

        private bool CanDeleteItem(object item)
        {
            // Only connection items can be deleted, and only while neither the Zones nor the
            // Adapters list is mandatory; adapters always return false.
            return item is NetworkConnectionItem
                && !PolicySettingsExtensions.IsMandatory(_networkWatcherSettings, "Zones")
                && !PolicySettingsExtensions.IsMandatory(_networkWatcherSettings, "Adapters");
        }

        /// <summary>
        /// Edits go to a shallow copy, so the tree item keeps its values until Commit writes the
        /// copy into the settings and a reload rebuilds the tree.
        /// </summary>
        private void EditItem(object selectedItem)
        {
            Trace.TraceInformation($"{nameof(EditCommand)} called with item = {selectedItem?.ToString()}");

            if (selectedItem is NetworkConnectionItem connectionItem)
            {
                EditableNetworkConnectionItem = connectionItem.ShallowCopy();
                // A connection opens the single-item edit mode, while an adapter opens GroupEdit.
                DialogMode = ListEditionState.Edit;
            }

            if (selectedItem is NetworkAdapterItem adapterItem)
            {
                EditableNetworkAdapterItem = adapterItem.ShallowCopy();
                DialogMode = ListEditionState.GroupEdit;
            }
        }

        /// <summary>
        /// Commit runs first, while the editable copies are still set, and the copies are cleared
        /// afterwards.
        /// </summary>
        private void CommitAndClose()
        {
            Commit();
            EditableNetworkConnectionItem = null;
            EditableNetworkAdapterItem = null;
            DialogMode = ListEditionState.List;
        }

        /// <summary>
        /// Discards the copies without writing anything, so edits not yet saved by Commit are lost.
        /// </summary>
        private void CancelEdit()
        {
            EditableNetworkConnectionItem = null;
            EditableNetworkAdapterItem = null;
            DialogMode = ListEditionState.List;
        }

        /// <summary>
        /// Unlike adding a subnetwork, removing one calls Commit at once, which also writes every
        /// other pending value of the editable connection.
        /// </summary>
        private void DeleteSubnetwork()
        {
            NetworkConnectionItem connection = EditableNetworkConnectionItem;
            if (connection != null)
            {
                Trace.TraceInformation($"Remove subnetwork {SelectedSubnetwork}");
                connection.Subnetworks.Remove(SelectedSubnetwork);
            }

            Commit();
            EditableSubnetwork = null;
            SubnetworkAreaMode = ListEditionState.List;
        }

        private bool CanDeleteSubnetwork()
        {
            // Allowed only with a subnetwork selected and neither the Zones nor the Adapters list
            // mandatory.
            return SelectedSubnetwork != null
                && !PolicySettingsExtensions.IsMandatory(_networkWatcherSettings, "Zones")
                && !PolicySettingsExtensions.IsMandatory(_networkWatcherSettings, "Adapters");
        }

        private void EditSubnetwork()
        {
            // The selected text seeds the input, and the mode switch shows the subnetwork editor.
            EditableSubnetwork = SelectedSubnetwork;
            Trace.TraceInformation($"Begin edditing {EditableSubnetwork}");
            SubnetworkAreaMode = ListEditionState.Edit;
        }

        private void CommitSubnetwork()
        {
            // Unlike DeleteSubnetwork, this only changes the editable copy; the settings are
            // updated when CommitAndClose runs Commit.
            NetworkConnectionItem connection = EditableNetworkConnectionItem;
            if (connection != null && !string.IsNullOrEmpty(EditableSubnetwork))
            {
                Trace.TraceInformation($"Commit subnetwork {EditableSubnetwork} under connection {connection}");

                var mask = new IpMask();
                // The string is checked with the same ParseMask call that Commit uses, so text
                // added here is not dropped when it is committed.
                if (IpAddressExtensions.ParseMask(mask, EditableSubnetwork, true))
                {
                    connection.Subnetworks.Add(EditableSubnetwork);
                    RaisePropertyChanged("Subnetworks");
                }
                else
                {
                    Trace.TraceWarning($"Add subnetwork failed: can't parse mask {EditableSubnetwork}");
                }
            }

            // The editor closes whether or not the text was added.
            SubnetworkAreaMode = ListEditionState.List;
        }

        private bool CanCommitSubnetwork()
        {
            // Enabled only while a connection is being edited and the text is not blank, is not
            // already in that connection's list, and parses as a mask. GetValueOrDefault turns a
            // null result into false.
            return EditableNetworkConnectionItemOption
                .LiftToNullable(networkConnectionItem =>
                    !string.IsNullOrWhiteSpace(EditableSubnetwork)
                    && !networkConnectionItem.Subnetworks.Contains(EditableSubnetwork)
                    && IpAddressExtensions.ParseMask(new IpMask(), EditableSubnetwork, true))
                .GetValueOrDefault();
        }

        private void CancelSubnetwork()
        {
            SubnetworkAreaMode = ListEditionState.List;
        }

        /// <summary>
        /// Модель дерева адаптеров и их подключений.
        /// </summary>
        public class TreeModel : BaseViewModel, ITreeModel, System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// The same collection passed in at construction; Roots returns it and Reset clears it.
            /// </summary>
            private readonly ObservableCollection<NetworkAdapterItem> _collection;

            public TreeModel(ObservableCollection<NetworkAdapterItem> collection)
            {
                _collection = collection;
            }

            public IEnumerable Roots
            {
                get
                {
                    Guard.ArgumentIsNotNull(_collection, null, nameof(_collection));
                    return _collection;
                }
            }

            public IEnumerable GetChildren(object parent)
            {
                Guard.ArgumentIsNotNull(parent, null, nameof(parent));

                // Connection items are leaves. For any other parent, the matching adapter is found
                // with Equals among the roots, and First throws if the parent is not one of them.
                IEnumerable<object> children = parent is NetworkConnectionItem
                    ? Enumerable.Empty<object>()
                    : _collection.First(parent.Equals).Children;

                Guard.ArgumentIsNotNull(children, null, nameof(children));
                return children;
            }

            public void Reset()
            {
                // Clears the collection in place, so a tree bound to this model empties through
                // the collection's own change notifications.
                _collection.Clear();
            }
        }
    }
}
