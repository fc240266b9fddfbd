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
    /// Edits the monitored applications list of the traffic monitor settings (the network settings page opens
    /// it with a transaction of its own settings). Changes stay pending until SaveChangesCommand
    /// commits them, as in the domain exclusions window.
    /// </summary>
    public sealed class MonitoredApplicationsViewModel :
        CheckableItemsListViewModel<MonitoredApplicationItemViewModel, IncludeSettings, Settings>
    {
        private readonly ICommitableConfigurableValue<Settings> _settings;
        private readonly UiEventThrottle _throttler;

        public MonitoredApplicationsViewModel(
            ICommitableConfigurableValue<Settings> settings,
            Func<MonitoredApplicationItemViewModel> monitoredApplicationItemViewModelFactory,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(monitoredApplicationItemViewModelFactory, passwordAllowanceChecker)
        {
            Guard.ArgumentIsNotNull(settings);
            // A list fixed by policy is shown read-only.
            IsReadOnly = settings.Value.PortsMonitoring.IncludesSettings.Includes.Mandatory;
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

        protected override IList<IncludeSettings> GetSettingsItemList() => _settings.Value.PortsMonitoring.IncludesSettings.Includes.Value;

        protected override void ApplySettingsItemList(Action<IList<IncludeSettings>> change) =>
            _settings.Configure(settings => change(settings.PortsMonitoring.IncludesSettings.Includes.Value));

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

        protected override void OnSettingsChanged() => _throttler.Update();

        protected override void OnSettingsChangedCore()
        {
            base.OnSettingsChangedCore();
            IsReadOnly = _settings.Value.PortsMonitoring.IncludesSettings.Includes.Mandatory;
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
