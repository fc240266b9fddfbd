/*
 * Presents one device's open-port data as an issue. The active count equals the port count unless
 * the entry is ignored, and the port list is copied once at construction. Two commands are built
 * here: one opens the help page and one asks the commands provider to ignore these ports. Click
 * statistics for those two commands get the hashed network id added.
 */
namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    using NorveVia.Kis.UI.HomeDeviceProtection.Common;
    using NorveVia.Kis.UI.Services.Hdp;
    using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
    using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
    using NorveVia.Platform.UI.Shell.Services.Hdp;
    using IOpenPortsIssues = NorveVia.Kis.UI.Services.Hdp.IOpenPortsIssues;
    using NorveVia.UI.Common.Statistic.UiEventStatistics;
    using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;

    [UiEventStatistics]
    public sealed class OpenPortsIssuesViewModel : BaseViewModel, IOpenPortsIssues, IHdpIssue, IUiEventModifierForCommandClick
    {
        private readonly OpenPortsInfo _openPortsInfo;

        private readonly string _hashedNetworkId;

        /// <summary>
        /// For example, 3 ports with Ignored set give 0, which also makes HasOpenPortsIssues false.
        /// </summary>
        public int ActiveOpenPortsQuantity => (!_openPortsInfo.Ignored) ? PortsCount : 0;

        public bool HasOpenPortsIssues => ActiveOpenPortsQuantity > 0;

        public string NetworkName => _openPortsInfo.NetworkName;

        public string DeviceName => _openPortsInfo.DeviceName;

        public DateTime LastNetworkScanTime => _openPortsInfo.LastScanTime;

        public IReadOnlyList<ushort> Ports { get; }

        public int PortsCount => Ports.Count;

        public ICommand LearnMoreCommand { get; }

        public ICommand IgnoreCommand { get; }

        public OpenPortsIssuesViewModel(HdpCommandsProvider hdpCommandsProvider, NetworkConnectionState networkConnectionState, OpenPortsInfo openPortsInfo)
        {
            Guard.ArgumentIsNotNull<HdpCommandsProvider>(hdpCommandsProvider, null, "hdpCommandsProvider");
            Guard.ArgumentIsNotNull<NetworkConnectionState>(networkConnectionState, null, "networkConnectionState");
            Guard.ArgumentIsNotNull<OpenPortsInfo>(openPortsInfo, null, "openPortsInfo");
            _openPortsInfo = openPortsInfo;
            // Only the hashed id is kept. The connection state itself is not stored, so the id
            // reflects the network at construction time.
            _hashedNetworkId = networkConnectionState.GetHashedNetworkId();
            // ToList takes a snapshot, so PortsCount and ActiveOpenPortsQuantity count this copy
            // and not any later contents of the info's Ports.
            Ports = _openPortsInfo.Ports.ToList();
            LearnMoreCommand = new NavigateExternalCommand(delegate
            {
                hdpCommandsProvider.ShowOpenPortsHelp();
            });
            IgnoreCommand = new DelegateCommand(delegate
            {
                // Reads the network and device ids from the stored info at click time.
                hdpCommandsProvider.IgnoreOpenPorts(_openPortsInfo.NetworkId, _openPortsInfo.DeviceId);
            });
        }

        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            // Commands are compared by reference, so clicks on any other command pass through
            // without the network data.
            if (command.Command == LearnMoreCommand || command.Command == IgnoreCommand)
            {
                builder.SetData(new HdpNetworkStatisticsData
                {
                    NetworkId = _hashedNetworkId
                });
            }
        }
    }
}
