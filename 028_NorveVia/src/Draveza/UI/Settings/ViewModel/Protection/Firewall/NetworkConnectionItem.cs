/*
 * Represents one network connection as a bindable firewall-settings row, with its zone, adapter,
 * names, notification and printer options, and a network type the user can change through three
 * commands. Setting NetworkType derives NetworkIconType from the type and the current IsConnected
 * value, and each icon-type change starts a background icon load. The icon is read from
 * netshell.dll in the system directory and kept in a cache shared by every instance. ShallowCopy
 * produces an editable copy, and the NetworkTypeChanged event tells listeners when a command has
 * changed the type.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using NorveVia.UI.Core.Drawing;
    using NorveVia.UI.Core.LongNameIO;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Common.Threading;
    using NorveVia.Kis.UI.Common;
    using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
    using System.Windows.Media;

    public sealed class NetworkConnectionItem : BaseViewModel
    {
        /// <summary>
        /// Tracer shared by all instances; the NetworkType setter and Convert write to it.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Settings");
        /// <summary>
        /// Static and concurrent because icons are loaded on task-factory threads and reused by
        /// every item. Two concurrent misses for the same id can both extract it, and the later
        /// indexer write simply overwrites the earlier one.
        /// </summary>
        private static readonly ConcurrentDictionary<int, ImageSource> IconsCache = new ConcurrentDictionary<int, ImageSource>();

        /// <summary>
        /// Starts with an empty handler, so the commands can raise it without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler? NetworkTypeChanged = (o, e) => { };

        private uint _zoneID;
        private NetworkAdapterItem? _parentAdapter;
        /// <summary>
        /// Value that OnLostFocus restores into Name when the edited text is left empty.
        /// </summary>
        private string? _initialNetworkName;
        private NetworkType _networkType;
        private NetworkIconType _networkIconType;
        private DateTime _created;
        private ObservableCollection<string>? _networks;
        private ObservableCollection<string>? _subnetworks;
        private bool _isConnected;
        private ICommand? _setPublicNetworkCommand;
        private ICommand? _setTrustedNetworkCommand;
        private ICommand? _setLocalNetworkCommand;
        private bool _isNetworkTypeEditable;
        private string? _connectionName;
        private ConnectionType _connectionType;
        private bool _notifyWhenConnected;
        private bool _notifyWhenNewMac;
        private bool _notifyWhenMacChange;
        private bool _selectDefaultPrinter;
        private string? _defaultPrinter;
        private ObservableCollection<string>? _printers;
        private string? _name;

        private const string NetshellDllName = "netshell.dll";

        /// <summary>
        /// Maps each icon type that Convert can return to a netshell.dll icon id; several types
        /// share one id. An icon type missing from this map would make GetIconByNetworkType throw
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<NetworkIconType, int> _iconsIdsByNetworkTypeDictionary = new Dictionary<NetworkIconType, int>
        {
            { NetworkIconType.UnknownNetwork, 196 },
            { NetworkIconType.ConnectedPublicNetwork, 193 },
            { NetworkIconType.DisconnectedPublicNetwork, 195 },
            { NetworkIconType.ConnectedLocalNetwork, 193 },
            { NetworkIconType.DisconnectedLocalNetwork, 195 },
            { NetworkIconType.ConnectedTrustedNetwork, 193 },
            { NetworkIconType.DisconnectedTrustedNetwork, 195 },
        };

        /// <summary>
        /// Replaced on every NetworkIconType change, so Icon always reflects the latest icon type.
        /// </summary>
        private AsyncLazy<ImageSource>? _iconLazy;

        public NetworkConnectionItem()
        {
            // Local and trusted can only be chosen while IsNetworkTypeEditable is true; the public
            // command below has no such predicate and stays executable.
            _setLocalNetworkCommand = new DelegateCommand(() =>
            {
                NetworkType = NetworkType.LocalNetwork;
                NetworkTypeChanged(this, EventArgs.Empty);
            }, () => IsNetworkTypeEditable);

            _setPublicNetworkCommand = new DelegateCommand(() =>
            {
                NetworkType = NetworkType.PublicNetwork;
                NetworkTypeChanged(this, EventArgs.Empty);
            });

            _setTrustedNetworkCommand = new DelegateCommand(() =>
            {
                NetworkType = NetworkType.TrustedNetwork;
                NetworkTypeChanged(this, EventArgs.Empty);
            }, () => IsNetworkTypeEditable);

            // Creates the first lazy here so that Icon never dereferences a null field.
            CreateIconLazy();
        }

        public uint ZoneID
        {
            get => _zoneID;
            set { _zoneID = value; RaisePropertyChanged(nameof(ZoneID)); }
        }

        public NetworkAdapterItem? ParentAdapter
        {
            get => _parentAdapter;
            set { _parentAdapter = value; RaisePropertyChanged(nameof(ParentAdapter)); }
        }

        public string? Name
        {
            get => _name;
            set { _name = value; RaisePropertyChanged(nameof(Name)); }
        }

        public string? InitialNetworkName
        {
            get => _initialNetworkName;
            set { _initialNetworkName = value; RaisePropertyChanged(nameof(InitialNetworkName)); }
        }

        public NetworkType NetworkType
        {
            get => _networkType;
            set
            {
                // Logs the item through ToString before the change, so the trace shows the old
                // state next to the new value.
                Trace.TraceInformation($"{ToString()} set {nameof(NetworkType)} to {value}");
                _networkType = value;
                // Uses whatever IsConnected holds now. The IsConnected setter does not recompute
                // the icon type, so IsConnected has to be set before NetworkType for the icon to
                // match.
                NetworkIconType = Convert(value, IsConnected);
                RaisePropertyChanged(nameof(NetworkType));
            }
        }

        public NetworkIconType NetworkIconType
        {
            get => _networkIconType;
            // Raises Icon at once so bindings notice the new lazy; the lazy raises Icon again once
            // its load finishes.
            set { _networkIconType = value; CreateIconLazy(); RaisePropertyChanged(nameof(NetworkIconType)); RaisePropertyChanged(nameof(Icon)); }
        }

        public ImageSource Icon => _iconLazy!.Value;

        public DateTime Created
        {
            get => _created;
            set { _created = value; RaisePropertyChanged(nameof(Created)); }
        }

        public ObservableCollection<string>? Networks
        {
            get => _networks;
            set { _networks = value; RaisePropertyChanged(nameof(Networks)); }
        }

        public ObservableCollection<string>? Subnetworks
        {
            get => _subnetworks;
            set { _subnetworks = value; RaisePropertyChanged(nameof(Subnetworks)); }
        }

        public bool IsConnected
        {
            get => _isConnected;
            set { _isConnected = value; RaisePropertyChanged(nameof(IsConnected)); }
        }

        public ICommand? SetPublicNetworkCommand
        {
            get => _setPublicNetworkCommand;
            set { _setPublicNetworkCommand = value; RaisePropertyChanged(nameof(SetPublicNetworkCommand)); }
        }

        public ICommand? SetTrustedNetworkCommand
        {
            get => _setTrustedNetworkCommand;
            set { _setTrustedNetworkCommand = value; RaisePropertyChanged(nameof(SetTrustedNetworkCommand)); }
        }

        public ICommand? SetLocalNetworkCommand
        {
            get => _setLocalNetworkCommand;
            set { _setLocalNetworkCommand = value; RaisePropertyChanged(nameof(SetLocalNetworkCommand)); }
        }

        public bool IsNetworkTypeEditable
        {
            get => _isNetworkTypeEditable;
            // Re-evaluates CanExecute on the local and trusted commands. The casts assume those
            // fields still hold the DelegateCommands created in the constructor.
            set
            {
                _isNetworkTypeEditable = value;
                RaisePropertyChanged(nameof(IsNetworkTypeEditable));
                ((DelegateCommand)_setLocalNetworkCommand!).RaiseCanExecuteChanged();
                ((DelegateCommand)_setTrustedNetworkCommand!).RaiseCanExecuteChanged();
            }
        }

        public string? ConnectionName
        {
            get => _connectionName;
            set { _connectionName = value; RaisePropertyChanged(nameof(ConnectionName)); }
        }

        public ConnectionType ConnectionType
        {
            get => _connectionType;
            set { _connectionType = value; RaisePropertyChanged(nameof(ConnectionType)); }
        }

        public bool NotifyWhenConnected
        {
            get => _notifyWhenConnected;
            set { _notifyWhenConnected = value; RaisePropertyChanged(nameof(NotifyWhenConnected)); }
        }

        public bool NotifyWhenNewMac
        {
            get => _notifyWhenNewMac;
            set { _notifyWhenNewMac = value; RaisePropertyChanged(nameof(NotifyWhenNewMac)); }
        }

        public bool NotifyWhenMacChange
        {
            get => _notifyWhenMacChange;
            set { _notifyWhenMacChange = value; RaisePropertyChanged(nameof(NotifyWhenMacChange)); }
        }

        public bool SelectDefaultPrinter
        {
            get => _selectDefaultPrinter;
            set { _selectDefaultPrinter = value; RaisePropertyChanged(nameof(SelectDefaultPrinter)); }
        }

        public string? DefaultPrinter
        {
            get => _defaultPrinter;
            set { _defaultPrinter = value; RaisePropertyChanged(nameof(DefaultPrinter)); }
        }

        public ObservableCollection<string>? Printers
        {
            get => _printers;
            set { _printers = value; RaisePropertyChanged(nameof(Printers)); }
        }

        /// <summary>
        /// Chooses the connected or disconnected variant of each type. For example, LocalNetwork
        /// with isConnected false gives DisconnectedLocalNetwork, and any value not listed logs an
        /// error and gives UnknownNetwork.
        /// </summary>
        public static NetworkIconType Convert(NetworkType severity, bool isConnected)
        {
            switch (severity)
            {
                case NetworkType.TrustedNetwork:
                    return isConnected ? NetworkIconType.ConnectedTrustedNetwork : NetworkIconType.DisconnectedTrustedNetwork;
                case NetworkType.LocalNetwork:
                    return isConnected ? NetworkIconType.ConnectedLocalNetwork : NetworkIconType.DisconnectedLocalNetwork;
                case NetworkType.PublicNetwork:
                    return isConnected ? NetworkIconType.ConnectedPublicNetwork : NetworkIconType.DisconnectedPublicNetwork;
                default:
                    Trace.TraceError($"Unknown network type: {severity}");
                    return NetworkIconType.UnknownNetwork;
            }
        }

        /// <summary>
        /// A new command object is built on each read of this property.
        /// </summary>
        public ICommand LostFocus => new DelegateCommand<string>(OnLostFocus);

        /// <summary>
        /// Copies Networks and Subnetworks into new collections, which throws if either one is
        /// null. ParentAdapter and Printers are shared by reference. The copy gets its own commands
        /// from its constructor and none of the source's NetworkTypeChanged subscribers.
        /// NetworkIconType comes after NetworkType and IsConnected, so the copy keeps the source's
        /// icon type instead of one computed while IsConnected still had its default value.
        /// </summary>
        public NetworkConnectionItem ShallowCopy()
        {
            return new NetworkConnectionItem
            {
                ZoneID = ZoneID,
                ParentAdapter = ParentAdapter,
                Name = Name,
                InitialNetworkName = InitialNetworkName,
                NetworkType = NetworkType,
                IsNetworkTypeEditable = IsNetworkTypeEditable,
                IsConnected = IsConnected,
                NetworkIconType = NetworkIconType,
                Created = Created,
                Networks = new ObservableCollection<string>(Networks),
                Subnetworks = new ObservableCollection<string>(Subnetworks),
                ConnectionName = ConnectionName,
                ConnectionType = ConnectionType,
                NotifyWhenConnected = NotifyWhenConnected,
                NotifyWhenNewMac = NotifyWhenNewMac,
                NotifyWhenMacChange = NotifyWhenMacChange,
                SelectDefaultPrinter = SelectDefaultPrinter,
                DefaultPrinter = DefaultPrinter,
                Printers = Printers,
            };
        }

        public override string ToString()
        {
            return $"{nameof(NetworkConnectionItem)}: {nameof(Name)} = {Name}, {nameof(InitialNetworkName)} = {InitialNetworkName}, {nameof(ZoneID)} = {ZoneID}, {nameof(NetworkType)} = {NetworkType}, {nameof(ConnectionName)} = {ConnectionName}, {nameof(ConnectionType)} = {ConnectionType}, {nameof(ParentAdapter)} = {ParentAdapter}";
        }

        /// <summary>
        /// Clearing the name restores the initial network name. Non-empty text leaves Name as it
        /// is.
        /// </summary>
        private void OnLostFocus(string? text)
        {
            if (string.IsNullOrEmpty(text))
            {
                Name = InitialNetworkName;
            }
        }

        private void CreateIconLazy()
        {
            // The second argument raises Icon when the background load completes, so views bound
            // to Icon update once the image is ready.
            _iconLazy = new AsyncLazy<ImageSource>(
                GetIconByNetworkType,
                _ => RaisePropertyChanged(nameof(Icon)),
                Task.Factory,
                null);
        }

        private ImageSource GetIconByNetworkType()
        {
            // Several icon types share an id, so they also share one cached image.
            var iconId = _iconsIdsByNetworkTypeDictionary[NetworkIconType];
            if (IconsCache.TryGetValue(iconId, out var icon))
                return icon;

            var netshellDllPath = LongPath.Combine(Environment.SystemDirectory, NetshellDllName);
            // The id is passed negated.
            icon = IconRetriever.ExtractIconFromFile(netshellDllPath, -iconId, false);

            IconsCache[iconId] = icon;

            return icon;
        }
    }
}
