/*
 * Edits the list of network attack blocker exclusions on top of the shared item-list base class.
 * Each exclusion pairs a remote address and mask with local ports and an IP protocol. The base
 * class drives adding, editing and removing items. This class converts between ExcludesWithPorts
 * settings records and ExcludedIpListItem display items. Edits go through
 * EditIpAddressInteractionRequest to an editor whose callback converts the result back, and every
 * change stays pending in a commitable settings value until Confirm calls Commit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Services.Network;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Events;

using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.NetAttackBlocker {
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.Settings;

    public sealed class NetAttackBlockerExclusionsViewModel
        : ItemListViewModelBase<ExcludedIpListItem, ExcludesWithPorts>, ICommitableViewModel {
        /// <summary>
        /// Maps each NetworkProtocol to the IP protocol number stored in IpProto.
        /// EkaIntToNetworkProtocol reads this table in reverse, so its values must stay unique.
        /// </summary>
        private static readonly Dictionary<NetworkProtocol, byte> _networkProtocolToEkaInt = new Dictionary
            <NetworkProtocol, byte> {
                { NetworkProtocol.Undefined, (byte)0 },
                { NetworkProtocol.TCP, (byte)6 },
                { NetworkProtocol.UDP, (byte)17 },
                { NetworkProtocol.ICMP, (byte)1 },
                { NetworkProtocol.ICMPv6, (byte)58 }
            };

        /// <summary>
        /// Commitable settings holder: changes made through Configure stay pending until OnConfirm
        /// calls Commit.
        /// </summary>
        private readonly ICommitableConfigurableValue<Settings> _settings;
        /// <summary>
        /// Assigned only in OnCancel. Once it is true, HasUncommitedChanges reports false whatever
        /// CanConfirm says.
        /// </summary>
        private bool _ignoreUncommitedChanges;

        /// <summary>
        /// Raised by EditListItem with an object prefilled from the item being edited.
        /// </summary>
        public InteractionRequest<IpAddressInteractionObject> EditIpAddressInteractionRequest {
            get;
        } = new InteractionRequest<IpAddressInteractionObject>();

        public NetAttackBlockerExclusionsViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ProductType productType,
            ICommitableConfigurableValue<Settings> settings)
            : base(backNavigationService, passwordAllowanceChecker) {
            ProductType = productType;
            _settings = Guard.EnsureArgumentIsNotNull(settings);
            SubscribeEvents(settings);
            // IsReadOnly is set here once and again on each settings value change through
            // OnSettingsChangedCore.
            UpdateIsReadOnly();
        }

        public ProductType ProductType { get; }

        protected override bool HasChanges => _settings.HasChanges;

        protected override IList<ExcludesWithPorts> GetSettingsItemList() => _settings.Value.ExcludesWithPorts.Value;

        /// <summary>
        /// The base class's list edit runs inside Configure, so it is applied to the settings
        /// value's ExcludesWithPorts list as a configuration of the commitable settings.
        /// </summary>
        protected override void ApplySettingsItemList(Action<IList<ExcludesWithPorts>> change)
            => _settings.Configure(s => Guard.EnsureArgumentIsNotNull(change)(s.ExcludesWithPorts.Value));

        /// <summary>
        /// Duplicate detection depends entirely on ExcludedIpListItem.Equals.
        /// </summary>
        protected override bool IsEqualByKeyFields(ExcludedIpListItem item1, ExcludedIpListItem item2)
            => item1.Equals(item2);

        protected override ExcludesWithPorts ConvertListItemToSettingsItem(ExcludedIpListItem listItem)
            => ConvertToSettingsItem(listItem.Address, listItem.Ports, listItem.Protocol);

        protected override ExcludedIpListItem ConvertSettingsItemToListItem(ExcludesWithPorts settingsItem)
            => new ExcludedIpListItem(
                ConvertUrlFromSettingsItem(settingsItem),
                ConvertPortFromSettingsItem(settingsItem),
                ConvertProtocolFromSettingsItem(settingsItem));

        protected override string ListItemToString(ExcludedIpListItem listItem)
            => Guard.EnsureArgumentIsNotNull(listItem).Address;

        protected override string GetSettingsName()
            => typeof(Settings).Name;

        protected override void OnSettingsChangedCore() {
            UpdateIsReadOnly();
        }

        /// <summary>
        /// Prefills the editor with the stored address, ports and protocol. When the editor reports
        /// a result, the three returned values are rebuilt into a new ExcludesWithPorts and passed
        /// to commitCallback.
        /// </summary>
        protected override void EditListItem(
            ExcludesWithPorts listItem, Action<ExcludesWithPorts> commitCallback) {
            var interactionObject = new IpAddressInteractionObject(
                ConvertUrlFromSettingsItem(listItem),
                ConvertPortFromSettingsItem(listItem),
                ConvertProtocolFromSettingsItem(listItem),
                (addressWithMask, ports, protocol) => commitCallback(
                    ConvertToSettingsItem(addressWithMask, ports, protocol)));

            EditIpAddressInteractionRequest.Raise(interactionObject);
        }

        protected override void OnConfirm() => _settings.Commit();

        /// <summary>
        /// True when there are confirmable edits, unless the user has cancelled.
        /// </summary>
        bool ICommitableViewModel.HasUncommitedChanges => !_ignoreUncommitedChanges && CanConfirm;

        void ICommitableViewModel.Commit() => Confirm();

        protected override void OnCancel() {
            _ignoreUncommitedChanges = true;
            base.OnCancel();
        }

        /// <summary>
        /// The whole list is locked when the ExcludeIPs setting is mandatory.
        /// </summary>
        private void UpdateIsReadOnly() => this.IsReadOnly = _settings.Value.ExcludeIPs.Mandatory;

        /// <summary>
        /// Formats LocalPorts as comma-separated text. A range whose start equals its end becomes
        /// one number, and any other range becomes "start - end", so {80–80, 1000–2000} gives
        /// "80,1000 - 2000". A null item or an empty port list yields null.
        /// </summary>
        private static string ConvertPortFromSettingsItem(
            ExcludesWithPorts excludesWithPorts) {
            if (excludesWithPorts?.LocalPorts.Any() == true) {
                var ports = excludesWithPorts.LocalPorts.Select(
                    p => p.Start == p.End ?
                        p.Start.ToString(CultureInfo.InvariantCulture) :
                        $"{p.Start} - {p.End}");
                return string.Join(",", ports);
            }

            return null;
        }

        /// <summary>
        /// A null item falls back to protocol number 0, which the table maps to Undefined.
        /// </summary>
        private static NetworkProtocol ConvertProtocolFromSettingsItem(
            ExcludesWithPorts excludesWithPorts)
            => EkaIntToNetworkProtocol(excludesWithPorts?.IpProto ?? 0);

        /// <summary>
        /// The octets are turned into an IPAddress, which accepts 4 bytes for IPv4 or 16 for IPv6.
        /// Its string form is parsed into an IpMask, the stored mask is applied, and the result is
        /// formatted. Null or empty octets yield null.
        /// </summary>
        private static string ConvertUrlFromSettingsItem(
            ExcludesWithPorts excludesWithPorts) {
            if (excludesWithPorts?.RemoteAddress?.Octets == null ||
                   !excludesWithPorts.RemoteAddress.Octets.Any()) {
                return null;
            }
            var mask = new IpMask();
            IpAddressExtensions.ParseAddress(
                mask,
                new IPAddress(excludesWithPorts.RemoteAddress.Octets.ToArray()).ToString());
            mask.Mask = excludesWithPorts.RemoteAddress.Mask;
            return mask.ConvertToString();
        }

        /// <summary>
        /// Inverse of the three From converters. An empty address string adds no octets, and a
        /// protocol missing from the table makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static ExcludesWithPorts ConvertToSettingsItem(
            string addressWithMask,
            string ports,
            NetworkProtocol protocol) {
            var address = new IpAddressWithMask();
            if (!string.IsNullOrEmpty(addressWithMask)) {
                var mask = new IpMask();
                // ParseMask must accept the string; otherwise Guard.Assert reports it together
                // with the offending text.
                Guard.Assert(mask.ParseMask(addressWithMask), $"Unable to parse network mask from string '{addressWithMask}'");
                address.Octets.AddRange(mask.ConvertToIpAddress().GetAddressBytes());
                address.Mask = mask.Mask;
            }

            // The port text is parsed into low/high pairs, each copied into a PortRange; the parse
            // status is discarded.
            var fwPorts = FwPortListParser.TryParseFwPortList(ports, 0, out _);
            var item = new ExcludesWithPorts {
                IpProto = _networkProtocolToEkaInt[protocol],
                RemoteAddress = address
            };
            // Protocol matching is switched on only for a non-zero number, so Undefined turns it
            // off.
            item.EnableIpProto = item.IpProto != 0;
            item.LocalPorts.AddRange(fwPorts.Select(
                p => new PortRange { Start = p.PortLo, End = p.PortHi }));

            return item;
        }

        /// <summary>
        /// Both handlers are attached through WeakEventHandler, and each is given a delegate that
        /// detaches it from its event.
        /// </summary>
        private void SubscribeEvents(ICommitableConfigurableValue<Settings> settings) {
            settings.Configured += WeakEventHandler.Wrap(
                OnSettingsConfigured, eh => settings.Configured -= eh);
            settings.ValueChanged += WeakEventHandler.Wrap<Action<Settings, Settings>>(
                OnSettingsValueChanged, eh => settings.ValueChanged -= eh);
        }

        private void OnSettingsValueChanged(Settings oldSettings, Settings newSettings)
            => OnSettingsChanged();

        /// <summary>
        /// Configured only refreshes the confirm state, while a value change goes to the base
        /// OnSettingsChanged.
        /// </summary>
        private void OnSettingsConfigured() => RaiseCanConfirmChanged();

        /// <summary>
        /// Reverse lookup in the protocol table. A number absent from it, such as 47, makes First
        /// throw InvalidOperationException.
        /// </summary>
        private static NetworkProtocol EkaIntToNetworkProtocol(int ekaInt)
            => _networkProtocolToEkaInt.First(tuple => tuple.Value == ekaInt).Key;
    }
}
