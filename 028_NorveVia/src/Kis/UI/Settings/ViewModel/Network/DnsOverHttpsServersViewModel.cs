/*
 * Edits the list of DNS-over-HTTPS server URLs kept in a commitable settings value, and leaves
 * list management to the UrlItemListViewModel base. The base reads entries through
 * GetSettingsItemList, writes edits through ApplySettingsItemList into _settings.Configure, and
 * converts between CheckedUrlItem rows and EnabledUrl entries with the two Convert overrides.
 * Notices that the settings value changed are moved to the UI thread and passed through a 50 ms
 * throttle before the base rebuilds its rows. Save commits the pending changes and then raises
 * CloseWindowFlag. Cancel raises the flag without committing.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Input;

using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns.Settings;

    /// <summary>
    /// Binds the generic base to CheckedUrlItem rows, EnabledUrl settings entries and the DNS
    /// Settings type.
    /// </summary>
    public sealed class DnsOverHttpsServersViewModel : UrlItemListViewModel<CheckedUrlItem, EnabledUrl, Settings>
    {
        private readonly ICommitableConfigurableValue<Settings> _settings;

        /// <summary>
        /// Coalesces bursts of change notices, so the base list is rebuilt once per burst rather
        /// than once per notice.
        /// </summary>
        private readonly UiEventThrottle _throttler;

        public DnsOverHttpsServersViewModel(
            ICommitableConfigurableValue<Settings> settings,
            Func<CheckedUrlItem> checkedUrlItemFactory,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(checkedUrlItemFactory, passwordAllowanceChecker)
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings);

            SubscribeEvents(settings);
            // Calls base.OnSettingsChanged explicitly because the override below only feeds this
            // throttle. Calling the override here would loop back into the throttle and never
            // rebuild the list.
            _throttler = new UiEventThrottle(() => InUiAsync(() => base.OnSettingsChanged()), TimeSpan.FromMilliseconds(50));
            CancelChangesCommand = new DelegateCommand(CancelChanges);
            // Save is enabled only while the settings value reports uncommitted changes.
            SaveChangesCommand = new ObservableCommand(
                SaveChanges,
                () => HasUncommitedChanges);
        }

        public ICommand CancelChangesCommand
        {
            get;
        }

        public ICommand SaveChangesCommand
        {
            get;
        }

        /// <summary>
        /// Set to true by both Save and Cancel, and never reset here. The view learns of it through
        /// the property-changed notice raised in CancelChanges.
        /// </summary>
        public bool CloseWindowFlag
        {
            get; private set;
        }

        /// <summary>
        /// Has no backing field, so OnSettingsConfigured must raise its change notice by hand
        /// whenever the settings are configured.
        /// </summary>
        public bool HasUncommitedChanges
        {
            get
            {
                return _settings.HasChanges;
            }
        }

        protected override IList<EnabledUrl> GetSettingsItemList()
        {
            return _settings.Value.DohUrls;
        }

        protected override void ApplySettingsItemList(Action<IList<EnabledUrl>> change)
        {
            // The base's edit runs against the live DohUrls list inside Configure. The edits
            // therefore remain uncommitted until SaveChanges calls Commit.
            _settings.Configure(settings => change(settings.DohUrls));
        }

        protected override bool IsEqualByKeyFields(CheckedUrlItem item1, CheckedUrlItem item2)
        {
            return string.Compare(item1.Url, item2.Url, StringComparison.Ordinal) == 0;
        }

        protected override CheckedUrlItem ConvertSettingsItemToListItem(EnabledUrl settingsItem)
        {
            CheckedUrlItem checkedUrlItem = ListItemFactory();
            checkedUrlItem.FromEnabledUrlSettings(settingsItem);
            return checkedUrlItem;
        }

        protected override EnabledUrl ConvertListItemToSettingsItem(CheckedUrlItem listItem)
        {
            return listItem.ToLegacyEnabledUrl();
        }

        protected override string ListItemToString(CheckedUrlItem listItem)
        {
            return $"{nameof(listItem.Url)} = {listItem.Url}, {nameof(listItem.Enabled)} = {listItem.Enabled}";
        }

        protected override string GetSettingsName()
        {
            return "DnsInterceptorSettings.DohUrls";
        }

        protected override void OnSettingsChanged()
        {
            // Every change notice, including the ones from OnSettingsValueChanged, goes through
            // the throttle instead of rebuilding at once.
            _throttler.Update();
        }

        private void SaveChanges()
        {
            // Commits first, so the window is closed only after the pending edits are stored.
            _settings.Commit();
            CancelChanges();
        }

        private void CancelChanges()
        {
            CloseWindowFlag = true;
            RaisePropertyChanged(nameof(CloseWindowFlag));
        }

        private void SubscribeEvents(ICommitableConfigurableValue<Settings> settings)
        {
            // Each wrapper gets a callback that removes that exact wrapper from the event, so it
            // can detach itself later.
            settings.Configured += WeakEventHandler.Wrap<Action>(
                OnSettingsConfigured, 
                eh => settings.Configured -= eh);
            settings.ValueChanged += WeakEventHandler.Wrap<Action<Settings, Settings>>(
                OnSettingsValueChanged, 
                eh => settings.ValueChanged -= eh);
        }

        /// <summary>
        /// Both settings snapshots are ignored. The handler only schedules the throttled rebuild on
        /// the UI thread, which itself dispatches to the UI thread again.
        /// </summary>
        private void OnSettingsValueChanged(Settings oldSettings, Settings newSettings)
        {
            // NB: проще перечитать весь список, чем корректно обработать все возможные элементарные изменения:
            // в зависимости от того, кто производит изменение (external, migration, GUI), изменения будут
            // приходить по разному: для external - изменения списка целиком, для migration - сначала очищали список,
            // потом добавляли в него элементы, для GUI - добавляли/удаляли/меняли элементы по отдельности.
            InUiAsync(() => OnSettingsChanged());
        }

        private void OnSettingsConfigured()
        {
            // Re-announces HasUncommitedChanges after each configure, so bindings and the Save
            // command's predicate read the current _settings.HasChanges.
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }
    }
}
