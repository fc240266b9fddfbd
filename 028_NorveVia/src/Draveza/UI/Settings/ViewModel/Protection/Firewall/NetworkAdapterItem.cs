namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    using System.Collections.ObjectModel;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Extensions.Enums;
    using NorveVia.UI.Framework.Mvvm;

    /// <summary>
    /// An adapter row of the firewall networks tree (FirewallNetworksViewModel): its connections
    /// are the children, and its trust type and the ask-on-new-zones flag are what the edit dialog
    /// changes. Read from the adapter as Commit writes them back: NetworkType from Severity,
    /// AskOnNewZones from the AskWhenNewZones bit of Settings.
    /// </summary>
    public sealed class NetworkAdapterItem : BaseViewModel
    {
        private readonly NetAdapter _adapter;
        private readonly bool _isMandatory;
        private NetworkType _networkType;
        private bool _askOnNewZones;
        private ObservableCollection<NetworkConnectionItem> _children;

        public NetworkAdapterItem(NetAdapter adapter, bool isMandatory)
        {
            _adapter = adapter;
            _isMandatory = isMandatory;
            AdapterId = adapter.ID;
            _networkType = (NetworkType)adapter.Severity;
            _askOnNewZones = EnumOperations.HasFlag((ulong)adapter.Settings, NetworkAdapterSettings.AskWhenNewZones);
        }

        public uint AdapterId { get; }

        public NetworkType NetworkType
        {
            get => _networkType;
            set { _networkType = value; RaisePropertyChanged(nameof(NetworkType)); }
        }

        public bool AskOnNewZones
        {
            get => _askOnNewZones;
            set { _askOnNewZones = value; RaisePropertyChanged(nameof(AskOnNewZones)); }
        }

        public ObservableCollection<NetworkConnectionItem> Children
        {
            get => _children;
            set { _children = value; RaisePropertyChanged(nameof(Children)); }
        }

        /// <summary>
        /// The edit dialog's copy: the children are shared with the source.
        /// </summary>
        public NetworkAdapterItem ShallowCopy()
        {
            return new NetworkAdapterItem(_adapter, _isMandatory)
            {
                NetworkType = NetworkType,
                AskOnNewZones = AskOnNewZones,
                Children = Children,
            };
        }

        public override string ToString()
        {
            return $"{nameof(NetworkAdapterItem)}: {nameof(AdapterId)} = {AdapterId}, Name = {_adapter.FriendlyName}, {nameof(NetworkType)} = {NetworkType}, mandatory = {_isMandatory}";
        }
    }
}
