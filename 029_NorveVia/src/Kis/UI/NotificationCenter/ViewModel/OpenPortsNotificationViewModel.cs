/*
 * Builds the view model for an open-ports problem notification by copying the network name, device
 * name, last scan time and port list out of OpenPortsData once at construction. Through the
 * command-click modifier interface, it also attaches the hashed network identifier to each
 * command-click statistics event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    [UiEventStatistics]
    public sealed class OpenPortsNotificationViewModel : ProblemNotificationViewModel, IUiEventModifierForCommandClick
    {
        private readonly string _hashedNetworkId;

        public OpenPortsNotificationViewModel(NotificationId id, NotificationSeverity severity,
                                              IList<NotificationCommand> commands,
                                              OpenPortsData openPortsData)
            : base(id, severity, commands)
        {
            NetworkName = openPortsData.NetworkName;
            DeviceName = openPortsData.DeviceName;
            LastNetworkScanTime = openPortsData.LastNetworkScanTime;
            // ToList gives the view model its own list of ports, and PortsCount comes from the
            // same source, so the two agree as of construction.
            Ports = openPortsData.OpenedPorts.ToList();
            PortsCount = openPortsData.OpenedPorts.Count;
            _hashedNetworkId = openPortsData.HashedNetworkId;
        }

        public string NetworkName { get; }

        public string DeviceName { get; }

        public DateTime LastNetworkScanTime { get; }

        public IReadOnlyList<ushort> Ports { get; }

        public int PortsCount { get; }


        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through
        /// IUiEventModifierForCommandClick; the command argument is ignored, so every command gets
        /// the same network data.
        /// </summary>
        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            builder.SetData(new HdpNetworkStatisticsData { NetworkId = _hashedNetworkId });
        }
    }
}
