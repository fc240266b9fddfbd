using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings;

    /// <summary>
    /// Edits the monitored applications list of the traffic monitor settings (the network settings page opens
    /// it with a transaction of its own settings).
    /// </summary>
    public sealed class MonitoredApplicationsViewModel : TrafficMonitorListViewModelBase<MonitoredApplicationItemViewModel, IncludeSettings>
    {
        public MonitoredApplicationsViewModel(
            ICommitableConfigurableValue<Settings> settings,
            Func<MonitoredApplicationItemViewModel> monitoredApplicationItemViewModelFactory,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(settings, monitoredApplicationItemViewModelFactory, passwordAllowanceChecker)
        {
        }

        protected override bool IsMandatory(Settings settings) => settings.PortsMonitoring.IncludesSettings.Includes.Mandatory;

        protected override IList<IncludeSettings> GetSettingsItemList() => SettingsValue.Value.PortsMonitoring.IncludesSettings.Includes.Value;

        protected override void ApplySettingsItemList(Action<IList<IncludeSettings>> change) =>
            SettingsValue.Configure(settings => change(settings.PortsMonitoring.IncludesSettings.Includes.Value));

        protected override bool IsEqualByKeyFields(MonitoredApplicationItemViewModel item1, MonitoredApplicationItemViewModel item2) =>
            string.Equals(item1.ImagePath, item2.ImagePath, StringComparison.OrdinalIgnoreCase);

        protected override MonitoredApplicationItemViewModel ConvertSettingsItemToListItem(IncludeSettings settingsItem)
        {
            MonitoredApplicationItemViewModel item = ListItemFactory();
            item.FromIncludeSettings(settingsItem);
            return item;
        }

        protected override IncludeSettings ConvertListItemToSettingsItem(MonitoredApplicationItemViewModel listItem) =>
            listItem.ToIncludeSettings();

        protected override string ListItemToString(MonitoredApplicationItemViewModel listItem) =>
            $"{nameof(listItem.ImagePath)} = {listItem.ImagePath}, {nameof(listItem.Enabled)} = {listItem.Enabled}";

        protected override string GetSettingsName() => "TrafficMonitorSettings.PortsMonitoring.IncludesSettings.Includes";
    }
}
