using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings;

    /// <summary>
    /// Edits the monitored ports list of the traffic monitor settings (the network settings page opens
    /// it with a transaction of its own settings). Changes stay pending until SaveChangesCommand
    /// commits them, as in the domain exclusions window.
    /// </summary>
    public sealed class MonitoredPortsViewModel :
        CheckableItemsListViewModel<MonitoredPortItemViewModel, PortSettings, Settings>
    {
        private readonly ICommitableConfigurableValue<Settings> _settings;
        private readonly UiEventThrottle _throttler;

        public MonitoredPortsViewModel(
            ICommitableConfigurableValue<Settings> settings,
            Func<MonitoredPortItemViewModel> monitoredPortItemViewModelFactory,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(monitoredPortItemViewModelFactory, passwordAllowanceChecker)
        {
            Guard.ArgumentIsNotNull(settings);
            // A list fixed by policy is shown read-only.
            IsReadOnly = settings.Value.PortsMonitoring.Ports.Mandatory;
            _settings = settings;
            settings.Configured += WeakEventHandler.Wrap(OnSettingsConfigured, eh => settings.Configured -= eh);
            settings.ValueChanged += WeakEventHandler.Wrap<Action<Settings, Settings>>(OnSettingsValueChanged, eh => settings.ValueChanged -= eh);
            _throttler = new UiEventThrottle(UpdateListAsync, TimeSpan.FromMilliseconds(50));
            CancelChangesCommand = new DelegateCommand(CloseWindow);
            SaveChangesCommand = new ObservableCommand(SaveChanges, () => HasUncommitedChanges);
        }

        public ICommand CancelChangesCommand { get; }

        public ICommand SaveChangesCommand { get; }

        public bool CloseWindowFlag { get; private set; }

        public bool HasUncommitedChanges => _settings.HasChanges;

        protected override IList<PortSettings> GetSettingsItemList() => _settings.Value.PortsMonitoring.Ports.Value;

        protected override void ApplySettingsItemList(Action<IList<PortSettings>> change) =>
            _settings.Configure(settings => change(settings.PortsMonitoring.Ports.Value));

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

        protected override void OnSettingsChanged() => _throttler.Update();

        protected override void OnSettingsChangedCore()
        {
            base.OnSettingsChangedCore();
            IsReadOnly = _settings.Value.PortsMonitoring.Ports.Mandatory;
        }

        private void SaveChanges()
        {
            _settings.Commit();
            CloseWindow();
        }

        private void CloseWindow()
        {
            CloseWindowFlag = true;
            RaisePropertyChanged(nameof(CloseWindowFlag));
        }

        private void OnSettingsValueChanged(Settings oldSettings, Settings newSettings) => InUiAsync(OnSettingsChanged);

        private void OnSettingsConfigured() => RaisePropertyChanged(nameof(HasUncommitedChanges));

        private Task UpdateListAsync() => InUiAsync(() => base.OnSettingsChanged());
    }
}
