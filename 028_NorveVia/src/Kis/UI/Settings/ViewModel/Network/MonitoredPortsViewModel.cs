using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings;

    /// <summary>
    /// Edits the monitored ports list of the traffic monitor settings (the network settings page opens
    /// it with a transaction of its own settings).
    /// </summary>
    public sealed class MonitoredPortsViewModel : TrafficMonitorListViewModelBase<MonitoredPortItemViewModel, PortSettings>
    {
        public MonitoredPortsViewModel(
            ICommitableConfigurableValue<Settings> settings,
            Func<MonitoredPortItemViewModel> monitoredPortItemViewModelFactory,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(settings, monitoredPortItemViewModelFactory, passwordAllowanceChecker)
        {
        }

        protected override bool IsMandatory(Settings settings) => settings.PortsMonitoring.Ports.Mandatory;

        protected override IList<PortSettings> GetSettingsItemList() => SettingsValue.Value.PortsMonitoring.Ports.Value;

        protected override void ApplySettingsItemList(Action<IList<PortSettings>> change) =>
            SettingsValue.Configure(settings => change(settings.PortsMonitoring.Ports.Value));

        protected override bool IsEqualByKeyFields(MonitoredPortItemViewModel item1, MonitoredPortItemViewModel item2) =>
            item1.Port == item2.Port;

        protected override MonitoredPortItemViewModel ConvertSettingsItemToListItem(PortSettings settingsItem)
        {
            MonitoredPortItemViewModel item = ListItemFactory();
            item.FromPortSettings(settingsItem);
            return item;
        }

        protected override PortSettings ConvertListItemToSettingsItem(MonitoredPortItemViewModel listItem) =>
            listItem.ToPortSettings();

        protected override string ListItemToString(MonitoredPortItemViewModel listItem) =>
            $"{nameof(listItem.Port)} = {listItem.Port}, {nameof(listItem.Enabled)} = {listItem.Enabled}";

        protected override string GetSettingsName() => "TrafficMonitorSettings.PortsMonitoring.Ports";
    }
}
