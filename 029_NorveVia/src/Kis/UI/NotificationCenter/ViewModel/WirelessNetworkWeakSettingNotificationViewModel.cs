/*
 * Problem notification for a weak setting of a wireless network that also feeds UI statistics.
 * Besides the flaw type, name and discovery date, it keeps a network identifier that is never
 * shown but is attached to command click events. It also adds the flaw type to each command's
 * technical id.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    [UiEventStatistics]
    public class WirelessNetworkWeakSettingNotificationViewModel : ProblemNotificationViewModel, IUiEventModifierForCommandClick
    {
        /// <summary>
        /// Used only when a command click is reported; it is not exposed as a property.
        /// </summary>
        private readonly string _hashedNetworkId;

        public WirelessNetworkWeakSettingNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, NetworkWeakSettingsData wirelessNetworkWeakSetting)
            : base(id, severity, commands)
        {
            Guard.ArgumentIsNotNull(wirelessNetworkWeakSetting, nameof(wirelessNetworkWeakSetting));

            FlawType = wirelessNetworkWeakSetting.SecurityFlaw;
            NetworkName = wirelessNetworkWeakSetting.Ssid;
            DiscoveryDate = wirelessNetworkWeakSetting.DiscoveryDate;
            _hashedNetworkId = wirelessNetworkWeakSetting.HashedNetworkId;
        }

        public SecurityFlaw FlawType { get; }

        public string NetworkName { get; }

        public DateTime DiscoveryDate { get; }

        protected override void ModifyCommandTechnicalId(NotificationCommand notificationCommand, TechnicalIdBuilder builder)
        {
            // Every command of this notification gets the same addition, the flaw type, whichever
            // command is passed in.
            builder.AppendEnum(FlawType);
        }

        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            // Explicit interface implementation, so it is reachable only through
            // IUiEventModifierForCommandClick; the same network id is attached for every command.
            builder.SetData(new HdpNetworkStatisticsData { NetworkId = _hashedNetworkId });
        }
    }
}
