/*
 * Represents one scanned Wi-Fi access point for the UI. Create builds it from a
 * WifiAccessPointInfo by mapping band, security and standard and by deriving signal strength from
 * RSSI. Update copies another instance's values onto this one so a bound view is refreshed in
 * place. GetValue turns one field into the object shown for an AccessPointItemType row. Setters go
 * through SetProperty, except MacAddress, which compares array contents itself.
 */
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using WifiBand = NorveVia.Kis.UI.WiFiAnalyzer.Models.WifiBand;
using WifiSecurity = NorveVia.Kis.UI.WiFiAnalyzer.Models.WifiSecurity;
using WifiStandard = NorveVia.Kis.UI.WiFiAnalyzer.Models.WifiStandard;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.WiFiAnalyzer.ViewModel
{
    public sealed class AccessPointViewModel : BaseViewModel
    {
        private bool _isConnected;
        private bool _isStub;
        private uint _channel;
        private string _ssid;
        private int _rssi;
        private WifiBand _wifiBand;
        private SignalStrength _signalStrength;
        private byte[] _macAddress;
        private string _vendorName;
        private WifiSecurity _security;
        private uint _maxRouterRate;
        private uint _minRouterRate;
        private uint _linkSpeedRx;
        private uint _linkSpeedTx;
        private uint _coChannel;
        private uint _overlapping;
        private WifiStandard _wifiMode;
        private string _networkRoaming;
        private uint _channelWidth;

        public bool IsConnected
        {
            get => _isConnected;
            set => SetProperty(ref _isConnected, value);
        }

        /// <summary>
        /// IsStub is set neither by Create nor by Update, so it stays false unless it is assigned
        /// directly.
        /// </summary>
        public bool IsStub
        {
            get => _isStub;
            set => SetProperty(ref _isStub, value);
        }

        public uint Channel
        {
            get => _channel;
            set => SetProperty(ref _channel, value);
        }

        public string Ssid
        {
            get => _ssid;
            set => SetProperty(ref _ssid, value);
        }

        public int Rssi
        {
            get => _rssi;
            set => SetProperty(ref _rssi, value);
        }

        public WifiBand WifiBand
        {
            get => _wifiBand;
            set => SetProperty(ref _wifiBand, value);
        }

        public SignalStrength SignalStrength
        {
            get => _signalStrength;
            set => SetProperty(ref _signalStrength, value);
        }

        public byte[] MacAddress
        {
            get => _macAddress;
            set
            {
                // The assignment is skipped when the stored array AreEquals the new one; when
                // nothing is stored yet, any value, null included, is assigned and raises the
                // notification.
                if (_macAddress?.AreEquals(value) == true)
                {
                    return;
                }

                _macAddress = value;
                RaisePropertyChanged(nameof(MacAddress));
            }
        }

        public string VendorName
        {
            get => _vendorName;
            set => SetProperty(ref _vendorName, value);
        }

        public WifiSecurity Security
        {
            get => _security;
            set => SetProperty(ref _security, value);
        }

        public uint MaxRouterRate
        {
            get => _maxRouterRate;
            set => SetProperty(ref _maxRouterRate, value);
        }

        public uint MinRouterRate
        {
            get => _minRouterRate;
            set => SetProperty(ref _minRouterRate, value);
        }

        public uint LinkSpeedRx
        {
            get => _linkSpeedRx;
            set => SetProperty(ref _linkSpeedRx, value);
        }

        public uint LinkSpeedTx
        {
            get => _linkSpeedTx;
            set => SetProperty(ref _linkSpeedTx, value);
        }

        public uint CoChannel
        {
            get => _coChannel;
            set => SetProperty(ref _coChannel, value);
        }

        public uint Overlapping
        {
            get => _overlapping;
            set => SetProperty(ref _overlapping, value);
        }

        public WifiStandard WifiMode
        {
            get => _wifiMode;
            set => SetProperty(ref _wifiMode, value);
        }

        public string NetworkRoaming
        {
            get => _networkRoaming;
            set => SetProperty(ref _networkRoaming, value);
        }

        public uint ChannelWidth
        {
            get => _channelWidth;
            set => SetProperty(ref _channelWidth, value);
        }

        /// <summary>
        /// Numeric items come back as boxed uint, text items as strings, and null where nothing
        /// applies; an item type without a case throws UnexpectedValueException.
        /// </summary>
        public object GetValue(AccessPointItemType itemType)
        {
            // The MAC renders as uppercase hex pairs joined by dashes, e.g. bytes 0x00, 0x1A, 0x2B
            // give "00-1A-2B". Security and WiFi mode look up a WiFiAnalyzer resource whose key is
            // built from the enum member. Link speed puts Tx before Rx and is shown only while
            // connected, e.g. Tx 300 and Rx 150 give "300/150".
            return itemType switch
            {
                AccessPointItemType.MacAddress => MacAddress == null ? null : string.Join("-", MacAddress.Select(b => b.ToString("X2"))),
                AccessPointItemType.Vendor => VendorName,
                AccessPointItemType.SecurityMode => LocalizedResourcesProvider.GetResourceString($"AccessPointItem_Value_SecurityMode_{Security}", "WiFiAnalyzer"),
                AccessPointItemType.MaxRouterRate => MaxRouterRate,
                AccessPointItemType.MinRouterRate => MinRouterRate,
                AccessPointItemType.LinkSpeed => IsConnected ? $"{LinkSpeedTx}/{LinkSpeedRx}" : null,
                AccessPointItemType.Channel => Channel,
                AccessPointItemType.CoChannel => CoChannel,
                AccessPointItemType.Overlapping => Overlapping,
                AccessPointItemType.WiFiMode => LocalizedResourcesProvider.GetResourceString($"AccessPointItem_Value_WifiMode_{WifiMode}", "WiFiAnalyzer"),
                AccessPointItemType.NetworkRoaming => NetworkRoaming,
                AccessPointItemType.ChannelWidth => ChannelWidth,
                _ => throw new UnexpectedValueException(itemType)
            };
        }

        /// <summary>
        /// Assigns every displayed field from accessPoint onto this instance, so an object that is
        /// already bound keeps its identity while each setter handles what differs; IsStub is left
        /// untouched. Guard rejects a null argument before any field changes.
        /// </summary>
        public void Update(AccessPointViewModel accessPoint)
        {
            Guard.ArgumentIsNotNull(accessPoint);

            IsConnected = accessPoint.IsConnected;
            Channel = accessPoint.Channel;
            WifiBand = accessPoint.WifiBand;
            SignalStrength = accessPoint.SignalStrength;
            Overlapping = accessPoint.Overlapping;
            Rssi = accessPoint.Rssi;
            Security = accessPoint.Security;
            Ssid = accessPoint.Ssid;
            ChannelWidth = accessPoint.ChannelWidth;
            CoChannel = accessPoint.CoChannel;
            MacAddress = accessPoint.MacAddress;
            NetworkRoaming = accessPoint.NetworkRoaming;
            VendorName = accessPoint.VendorName;
            WifiMode = accessPoint.WifiMode;
            LinkSpeedRx = accessPoint.LinkSpeedRx;
            LinkSpeedTx = accessPoint.LinkSpeedTx;
            MaxRouterRate = accessPoint.MaxRouterRate;
            MinRouterRate = accessPoint.MinRouterRate;
        }

        /// <summary>
        /// Builds a new instance from native access point data. Channel number and band come from
        /// the Channel struct, signal strength is derived from Rssi by SignalStrengthDecider, and
        /// the enums are converted through WifiMaps; the other values are assigned as they are.
        /// </summary>
        public static AccessPointViewModel Create(WifiAccessPointInfo accessPoint)
        {
            Guard.ArgumentIsNotNull(accessPoint);

            return new AccessPointViewModel
            {
                IsConnected = accessPoint.IsConnected,
                Channel = accessPoint.Channel.Number,
                WifiBand = WifiMaps.MapWifiBand(accessPoint.Channel.Band),
                SignalStrength = SignalStrengthDecider.GetSignalStrength(accessPoint.Rssi),
                Overlapping = accessPoint.OverlappingAccessPoints,
                Rssi = accessPoint.Rssi,
                Security = WifiMaps.MapWifiSecurity(accessPoint.Security),
                Ssid = accessPoint.Ssid,
                ChannelWidth = accessPoint.ChannelWidthMHz,
                CoChannel = accessPoint.SameChannelAccessPoints,
                MacAddress = accessPoint.MacAddress.ToArray(),
                NetworkRoaming = accessPoint.NetworkRoaming,
                VendorName = accessPoint.VendorName,
                WifiMode = WifiMaps.MapWifiStandard(accessPoint.WifiStandard),
                LinkSpeedRx = accessPoint.LinkSpeedRxMbps,
                LinkSpeedTx = accessPoint.LinkSpeedTxMbps,
                MaxRouterRate = accessPoint.MaxRouterRateMbps,
                MinRouterRate = accessPoint.MinRouterRateMbps
            };
        }

        /// <summary>
        /// Diagnostic text that shows the MAC as hex pairs with no separators, or NULL when no
        /// address is set, e.g. "Home, Mac=001A2B3C4D5E, IsConnected=True, IsStub=False".
        /// </summary>
        public override string ToString()
        {
            return $@"{Ssid}, Mac={string.Join("", MacAddress?.Select(b => b.ToString("X2")) ?? new[] { "NULL" })}, IsConnected={IsConnected}, IsStub={IsStub}";
        }
    }
}
