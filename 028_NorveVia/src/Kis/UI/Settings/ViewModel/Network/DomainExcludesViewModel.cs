/*
 * Edits the list of domains excluded from traffic decoding, stored under
 * TrafficDecoding.DomainExclusions in a commitable settings value. Like the DoH servers list, it
 * relies on the CheckableItemsListViewModel base for list handling, conversions and a 50 ms
 * throttled refresh on the UI thread. Save commits and closes, and Cancel only closes. It adds a
 * read-only mode taken from the list's Mandatory flag, which is read again after every refresh.
 * Each row is serialized as a two-string record for import and export. Export runs only after a
 * secure-desktop request returns a non-default result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings.Settings;

    /// <summary>
    /// Binds the base to DomainExcludeItemViewModel rows, DomainExclusion entries and the
    /// traffic-monitor Settings type.
    /// </summary>
    public sealed class DomainExcludesViewModel :
        CheckableItemsListViewModel<DomainExcludeItemViewModel, DomainExclusion, Settings>
    {
        private readonly ICommitableConfigurableValue<Settings> _settings;

        private readonly UiEventThrottle _throttler;
        private readonly ISecureDesktopLauncher _secureDesktopLauncher;

        public DomainExcludesViewModel(
            ICommitableConfigurableValue<Settings> settings,
            ISecureDesktopLauncher secureDesktopLauncher,
            ProductType productType,
            Func<DomainExcludeItemViewModel> domainExcludeItemViewModelFactory,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(domainExcludeItemViewModelFactory, passwordAllowanceChecker)
        {
            Guard.ArgumentIsNotNull(settings);
            _secureDesktopLauncher = Guard.EnsureArgumentIsNotNull(secureDesktopLauncher);
            // Read once here for the first render, and read again in OnSettingsChangedCore after
            // each rebuild.
            IsReadOnly = settings.Value.TrafficDecoding.DomainExclusions.Mandatory;
            ProductType = productType;
            _settings = settings;
            SubscribeEvents(settings);
            // Calls base.OnSettingsChanged explicitly, because the override only feeds the
            // throttle and calling it would never reach the rebuild.
            _throttler = new UiEventThrottle(() => InUiAsync(() => base.OnSettingsChanged()), TimeSpan.FromMilliseconds(50));
            // Cancel closes the window without calling Commit.
            CancelChangesCommand = new DelegateCommand(CloseWindow);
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

        public bool CloseWindowFlag
        {
            get; private set;
        }

        public bool HasUncommitedChanges
        {
            get
            {
                return _settings.HasChanges;
            }
        }

        public ProductType ProductType
        {
            get; private set;
        }

        protected override IList<DomainExclusion> GetSettingsItemList()
        {
            return _settings.Value.TrafficDecoding.DomainExclusions.Value;
        }

        protected override void ApplySettingsItemList(Action<IList<DomainExclusion>> change)
        {
            // The base's edit runs inside Configure on the live exclusion list, so it stays
            // uncommitted until SaveChanges.
            _settings.Configure(settings => change(settings.TrafficDecoding.DomainExclusions.Value));
        }

        protected override bool IsEqualByKeyFields(DomainExcludeItemViewModel item1, DomainExcludeItemViewModel item2)
        {
            // Ordinal and case-sensitive comparison of the untrimmed Domain text.
            return string.Compare(item1.Domain, item2.Domain, StringComparison.Ordinal) == 0;
        }

        protected override DomainExcludeItemViewModel ConvertSettingsItemToListItem(DomainExclusion domainExclude)
        {
            DomainExcludeItemViewModel domainExcludeItemViewModel = ListItemFactory();
            domainExcludeItemViewModel.FromDomainExcludeSettings(domainExclude);
            return domainExcludeItemViewModel;
        }

        protected override DomainExclusion ConvertListItemToSettingsItem(
            DomainExcludeItemViewModel domainExcludeViewModel)
        {
            return domainExcludeViewModel.ToDomainExcludeSettings();
        }

        /// <summary>
        /// Writes a fixed two-slot record of [Domain, "1" or "0"]. For example, an enabled
        /// "example.com" becomes ["example.com", "1"].
        /// </summary>
        protected override IList<string> SerializeListItem(DomainExcludeItemViewModel domainExcludeViewModel)
        {
            const int Cnt = 2;
            var itemStrings = new List<string>(Cnt);
            // Capacity alone leaves Count at 0 and the span empty. SetCount makes both slots exist
            // before they are written through the span.
            CollectionsMarshal.SetCount(itemStrings, Cnt);
            Span<string> itemStringSpan = CollectionsMarshal.AsSpan(itemStrings);
            itemStringSpan[0] = domainExcludeViewModel.Domain;
            itemStringSpan[1] = domainExcludeViewModel.Enabled ? "1" : "0";
            return itemStrings;
        }

        /// <summary>
        /// Reverses SerializeListItem. Each failure is reported through processError with its error
        /// category, and the method returns None instead of throwing.
        /// </summary>
        protected override Option<DomainExcludeItemViewModel> DeserializeListItem(
            IList<string> stringList,
            SettingsExporter.ProcessError processError)
        {
            // Any record that does not have exactly two strings is rejected before any field is
            // read.
            if (stringList.Count != 2)
            {
                processError(
                    CollectionImportError.ItemPresentedByInvalidCountOfRows,
                    $"Deserializing checked url item - wrong fields count: {stringList.Count}");
                return Option.None<DomainExcludeItemViewModel>();
            }

            bool? enabled = DeserializeEnabled(stringList[1], processError);
            // A null result means the parse error has already been reported, so the method only
            // returns None here.
            if (enabled == null)
            {
                return Option.None<DomainExcludeItemViewModel>();
            }

            DomainExcludeItemViewModel domain = ListItemFactory();
            // Going through FromDomainExcludeSettings routes the imported text through the Domain
            // setter, so it gets validated. The text is trimmed and cut to its host only later, in
            // ConvertListItemToSettingsItem.
            domain.FromDomainExcludeSettings(
                new DomainExclusion
                {
                    Domain = stringList[0],
                    Enabled = enabled.Value,
                });

            return Option.Some(domain);
        }

        protected override string ListItemToString(DomainExcludeItemViewModel listItem)
        {
            return $"{nameof(listItem.Domain)} = {listItem.Domain}, {nameof(listItem.Enabled)} = {listItem.Enabled}";
        }

        protected override string GetSettingsName()
        {
            return "TrafficMonitorSettings.TrafficDecoding.DomainExclusions";
        }

        protected override void OnSettingsChanged()
        {
            _throttler.Update();
        }

        /// <summary>
        /// After the base rebuild, reads Mandatory again so that a change to the mandatory flag
        /// switches read-only mode on or off.
        /// </summary>
        protected override void OnSettingsChangedCore()
        {
            base.OnSettingsChangedCore();
            IsReadOnly = _settings.Value.TrafficDecoding.DomainExclusions.Mandatory;
        }

        // Именно тут, а не в StartExport, т.к. Export может быть запущен из других потоков, которые не должны стартовать
        // Secure Desktop. StartExport запускается в StorageLogic.StartExport
        protected override void ExportLogic(string filePath, IList<DomainExcludeItemViewModel> items)
        {
            SecureDesktopRequestResult requestResult = _secureDesktopLauncher.RequestSecureDesktop(
                SecureDesktopRequestReason.ExportStart,
                SecureDesktopRequestMode.Unspecified,
                string.Empty);
            // Any result equal to the enum's default value skips the export silently, with nothing
            // written and nothing reported.
            if (requestResult != default(SecureDesktopRequestResult))
            {
                base.ExportLogic(filePath, items);
            }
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

        /// <summary>
        /// Accepts any unsigned integer and treats only 1 as enabled: "1" gives true, while "0" and
        /// "7" give false. Text such as "-1", "yes", an empty string or null makes Parse throw.
        /// That error is reported as CantParseItemValue, and the method returns null.
        /// </summary>
        private static bool? DeserializeEnabled(string enabled, SettingsExporter.ProcessError processError)
        {
            try
            {
                return uint.Parse(enabled, NumberFormatInfo.InvariantInfo) == 1u;
            }
            catch (Exception e)
            {
                processError(
                    CollectionImportError.CantParseItemValue,
                    $"Cant deserialize enabled value from string \"{enabled}\". Error: {e.Message}");

                return null;
            }
        }

        private void SubscribeEvents(ICommitableConfigurableValue<Settings> settings)
        {
            // Each wrapper gets a callback that removes that exact wrapper, so it can detach
            // itself later.
            settings.Configured += WeakEventHandler.Wrap<Action>(
                OnSettingsConfigured,
                eh => settings.Configured -= eh);
            settings.ValueChanged += WeakEventHandler.Wrap<Action<Settings, Settings>>(
                OnSettingsValueChanged,
                eh => settings.ValueChanged -= eh);
        }

        /// <summary>
        /// Ignores both snapshots and only schedules the throttled rebuild on the UI thread.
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
            // HasUncommitedChanges has no backing field, so its notice is raised on each
            // configure. This lets bindings and the Save predicate read the current value.
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }
    }
}
