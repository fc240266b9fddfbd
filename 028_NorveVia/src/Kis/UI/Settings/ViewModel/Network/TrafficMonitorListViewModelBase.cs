using System;
using System.Threading.Tasks;
using System.Windows.Input;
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
    /// The window side of the traffic monitor's list editors, as the domain exclusions window has it: the
    /// network settings page opens each with a transaction of its own settings, a list fixed by policy is shown
    /// read-only, changes stay pending until SaveChangesCommand commits them, and both commands close the window.
    /// </summary>
    public abstract class TrafficMonitorListViewModelBase<TListItem, TSettingsItem> :
        CheckableItemsListViewModel<TListItem, TSettingsItem, Settings>
        where TListItem : SwitchableAndCheckableListItemBase
    {
        private readonly UiEventThrottle _throttler;

        protected TrafficMonitorListViewModelBase(
            ICommitableConfigurableValue<Settings> settings,
            Func<TListItem> listItemFactory,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(listItemFactory, passwordAllowanceChecker)
        {
            Guard.ArgumentIsNotNull(settings);
            SettingsValue = settings;
            IsReadOnly = IsMandatory(settings.Value);
            settings.Configured += WeakEventHandler.Wrap(OnSettingsConfigured, eh => settings.Configured -= eh);
            settings.ValueChanged += WeakEventHandler.Wrap<Action<Settings, Settings>>(OnSettingsValueChanged, eh => settings.ValueChanged -= eh);
            _throttler = new UiEventThrottle(UpdateListAsync, TimeSpan.FromMilliseconds(50));
            CancelChangesCommand = new DelegateCommand(CloseWindow);
            SaveChangesCommand = new ObservableCommand(SaveChanges, () => HasUncommitedChanges);
        }

        public ICommand CancelChangesCommand { get; }

        public ICommand SaveChangesCommand { get; }

        public bool CloseWindowFlag { get; private set; }

        public bool HasUncommitedChanges => SettingsValue.HasChanges;

        protected ICommitableConfigurableValue<Settings> SettingsValue { get; }

        /// <summary>
        /// Whether policy fixes the edited list.
        /// </summary>
        protected abstract bool IsMandatory(Settings settings);

        protected override void OnSettingsChanged() => _throttler.Update();

        protected override void OnSettingsChangedCore()
        {
            base.OnSettingsChangedCore();
            IsReadOnly = IsMandatory(SettingsValue.Value);
        }

        private void SaveChanges()
        {
            SettingsValue.Commit();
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
