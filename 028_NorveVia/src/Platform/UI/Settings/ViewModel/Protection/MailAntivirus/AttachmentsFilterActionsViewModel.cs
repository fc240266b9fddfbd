/*
 * Backs the editable list of attachment filter masks in the mail antivirus settings, mapping each
 * FilterWildcardItem row to a FilterWildcard entry in the shared commitable settings value. Every
 * add, delete, replace, enable toggle and import is applied at once through _settings.Configure,
 * and this class commits those edits only in OnConfirm. While activated, it listens to the
 * settings value so that change events are debounced into one OnSettingsChanged call. Rows are
 * matched to settings entries by mask text alone, and import and export use a two-field row of
 * enabled flag and mask.
 */
using System.Collections.Generic;
using System.Globalization;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using System;
using System.Linq;
using static NorveVia.Kis.UI.Services.Settings.SettingsExporter;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using EnumerableExtensions = NorveVia.UI.Framework.Extensions.Enumerables.EnumerableExtensions;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.Settings;

    public sealed class AttachmentsFilterActionsViewModel :
        NorveVia.Kis.UI.Settings.ViewModel.ItemsList.ItemListViewModel<
            FilterWildcardItem, FilterWildcard>, ICommitableViewModel, IActivationAware
    {
        /// <summary>
        /// Settings value that every edit handler changes through Configure and that OnConfirm
        /// commits; HasChanges is read from it.
        /// </summary>
        private readonly ICommitableConfigurableValue<Settings> _settings;
        private readonly IDeferredAction _debouncer;
        /// <summary>
        /// Set by OnCancel and never cleared, so after a cancel this instance reports no
        /// uncommitted changes even while CanConfirm is true.
        /// </summary>
        private bool _ignoreUncommitedChanges;

        public AttachmentsFilterActionsViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ICommitableConfigurableValue<Settings> settings)
            : base(backNavigationService, passwordAllowanceChecker)
        {
            // Each ValueChanged restarts the 50 ms wait, so a burst of change events leads to a
            // single OnSettingsChanged call after the last one.
            _debouncer = DeferredActionFactory.CreateDebouncerOnUi(OnSettingsChanged, TimeSpan.FromMilliseconds(50d));
            _settings = Guard.EnsureArgumentIsNotNull(settings);
        }

        public InteractionRequest<FilterWildcardInteractionObject> FilterWildcardInteractionRequest { get; } =
            new InteractionRequest<FilterWildcardInteractionObject>();

        /// <summary>
        /// Must be paired with Deactivate; calling Activate twice without it attaches each handler
        /// twice, since C# events keep duplicate delegates.
        /// </summary>
        public void Activate()
        {
            _settings.Configured += RaiseCanConfirmChanged;
            _settings.ValueChanged += SettingsChanged;
        }

        public void Deactivate()
        {
            _settings.Configured -= RaiseCanConfirmChanged;
            _settings.ValueChanged -= SettingsChanged;
        }

        protected override bool HasChanges => _settings.HasChanges;

        protected override IList<FilterWildcard> GetSettingsItemList() =>
            _settings.Value.AttachmentsFilterSettings.FilterWildcards.Value;

        protected override void ApplySettingsItemList(Action<IList<FilterWildcard>> change)
        {
            // do nothing
        }

        /// <summary>
        /// Rows count as the same item when masks match by ordinal, case-sensitive comparison, so
        /// "*.EXE" and "*.exe" are distinct; Enabled is ignored.
        /// </summary>
        protected override bool IsEqualByKeyFields(FilterWildcardItem item1, FilterWildcardItem item2) =>
            string.Equals(item1.Wildcard, item2.Wildcard, StringComparison.Ordinal);

        protected override FilterWildcardItem ConvertSettingsItemToListItem(FilterWildcard settingsItem) =>
            new FilterWildcardItem(settingsItem);

        protected override string ListItemToString(FilterWildcardItem listItem) =>
            $"Url = {listItem.Wildcard}, Enabled = {listItem.Enabled}";

        protected override string GetSettingsName() => "MailAntivirusSettings.AttachmentsFilterWildcards";

        protected override FilterWildcard ConvertListItemToSettingsItem(FilterWildcardItem listItem) =>
            (FilterWildcard)listItem;

        protected override IList<string> SerializeListItem(FilterWildcardItem listItem)
        {
            Guard.ArgumentIsNotNull(listItem);

            // Export row is [flag, mask], e.g. an enabled "*.exe" becomes ["1", "*.exe"];
            // DeserializeListItem reads the same order.
            var result = new List<string> { listItem.Enabled ? "1" : "0", listItem.Wildcard };

            return result;
        }

        protected override Option<FilterWildcardItem> DeserializeListItem(IList<string> stringList,
            ProcessError processError)
        {
            Guard.ArgumentIsNotNull(stringList);

            // Fewer than two fields is reported and the row skipped; fields beyond the second are
            // ignored.
            if (stringList.Count < 2)
            {
                processError.Invoke(CollectionImportError.ItemPresentedByInvalidCountOfRows, $@"Deserializing checked url item - wrong fields count: {stringList.Count}");
                return Option.None<FilterWildcardItem>();
            }

            var enabled = DeserializeEnabled(stringList[0], processError);
            if (!enabled.HasValue)
                return Option.None<FilterWildcardItem>();

            // A null or whitespace mask fails IsValid and the row is rejected with
            // ItemHasInvalidValues.
            var filterWildcard = new FilterWildcardItem { Enabled = enabled.Value, Wildcard = stringList[1] };
            if (!filterWildcard.IsValid())
            {
                processError.Invoke(CollectionImportError.ItemHasInvalidValues, $@"Deserializing checked url item - invalid item, url mask: {filterWildcard.Wildcard}");
                return Option.None<FilterWildcardItem>();
            }

            return Option.Some(filterWildcard);
        }

        /// <summary>
        /// A null filterWildcard opens the dialog for a new item; the commit callback converts the
        /// edited row back to a FilterWildcard, which trims the mask, before handing it on.
        /// </summary>
        protected override void EditListItem(FilterWildcard filterWildcard, Action<FilterWildcard> commitCallback)
        {
            Guard.ArgumentIsNotNull(commitCallback);

            var interactionObject = new FilterWildcardInteractionObject(
                filterWildcard == null ? (FilterWildcardItem)null : ConvertSettingsItemToListItem(filterWildcard),
                w => commitCallback(ConvertListItemToSettingsItem(w)),
                IsItemExist);
            FilterWildcardInteractionRequest.Raise(interactionObject);
        }

        /// <summary>
        /// The only place this class commits the edits accumulated through Configure.
        /// </summary>
        protected override void OnConfirm() => _settings.Commit();

        protected override void OnAddItem(FilterWildcardItem listItem, FilterWildcard settingsItem)
        {
            Guard.ArgumentIsNotNull(settingsItem);
            _settings.Configure(s => s.AttachmentsFilterSettings.FilterWildcards.Value.Add(settingsItem));
        }

        protected override void OnDeleteItems(ICollection<FilterWildcardItem> deletingItems)
        {
            Guard.ArgumentIsNotNull(deletingItems);

            // Masks go into a set and every settings entry whose mask is in it is removed,
            // duplicates included; deleting row "*.exe" drops all "*.exe" entries.
            var deletingMasks = deletingItems.Select(item => item.Wildcard).ToHashSet();
            _settings.Configure(s => s.AttachmentsFilterSettings.FilterWildcards.Value.RemoveAll(w => deletingMasks.Contains(w.Wildcard)));
        }

        protected override void OnReplaceItem(FilterWildcardItem oldListItem, FilterWildcardItem newListItem, FilterWildcard newSettingsItem)
        {
            Guard.ArgumentIsNotNull(oldListItem);
            Guard.ArgumentIsNotNull(newSettingsItem);

            var oldMask = oldListItem.Wildcard;
            _settings.Configure(s =>
            {
                // Only the first entry with the old mask is replaced; if no entry has it, the new
                // entry is appended rather than dropped.
                int index = EnumerableExtensions.IndexOf(s.AttachmentsFilterSettings.FilterWildcards.Value, w => w.Wildcard == oldMask);
                if (index >= 0)
                {
                    s.AttachmentsFilterSettings.FilterWildcards.Value[index] = newSettingsItem;
                }
                else
                {
                    s.AttachmentsFilterSettings.FilterWildcards.Value.Add(newSettingsItem);
                }
            });
        }

        protected override void OnItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<FilterWildcardItem> e)
        {
            // Base handling runs first; only Enabled toggles are written into settings by this
            // override, other property changes are not.
            base.OnItemPropertyChanged(sender, e);
            if (e.PropertyName == nameof(FilterWildcardItem.Enabled))
            {
                SetEnabledProperty(e.Item);
            }
        }

        protected override void OnImportedItems(IEnumerable<FilterWildcardItem> items)
        {
            Guard.ArgumentIsNotNull(items);
            // Converted to an array before Configure so the lambda adds a fixed set of entries;
            // the import replaces the whole list rather than merging.
            var wildcards = items.Select(ConvertListItemToSettingsItem).ToArray();
            _settings.Configure(s =>
            {
                s.AttachmentsFilterSettings.FilterWildcards.Value.Clear();
                s.AttachmentsFilterSettings.FilterWildcards.Value.AddRange(wildcards);
            });
        }

        private void SetEnabledProperty(FilterWildcardItem item)
        {
            Guard.ArgumentIsNotNull(item);
            // Mask and flag are read now so the Configure lambda writes the values present when
            // the toggle fired.
            var mask = item.Wildcard;
            var enabled = item.Enabled;
            _settings.Configure(s => s.AttachmentsFilterSettings.FilterWildcards.Value.ActionToFirst(w => w.Wildcard == mask, w => w.Enabled = enabled));
        }

        private bool? DeserializeEnabled(string enabled, ProcessError processError)
        {
            Guard.ArgumentIsNotNull(enabled);
            Guard.ArgumentIsNotNull(processError);

            try
            {
                // Only exactly 1 means enabled: "0" and "7" both give false, while "-1", "yes" or
                // an empty string throw, are reported as CantParseItemValue and return null so the
                // row is skipped.
                return uint.Parse(enabled, NumberFormatInfo.InvariantInfo) == 1;
            }
            catch (Exception e)
            {
                processError.Invoke(CollectionImportError.CantParseItemValue, $@"Cant deserialize enabled value from string ""{enabled}"". Error: {e.Message}");
                return null;
            }
        }

        /// <summary>
        /// Both settings arguments are ignored; the handler only restarts the debouncer.
        /// </summary>
        private void SettingsChanged(Settings settings1, Settings settings2) => _debouncer.Execute();

        /// <summary>
        /// Reports changes only while CanConfirm holds and no cancel has happened on this instance.
        /// </summary>
        bool ICommitableViewModel.HasUncommitedChanges => !_ignoreUncommitedChanges && CanConfirm;

        void ICommitableViewModel.Commit() => Confirm();

        protected override void OnCancel()
        {
            // The flag is set before the base cancel runs, so anything queried during cancel
            // already sees no uncommitted changes.
            _ignoreUncommitedChanges = true;
            base.OnCancel();
        }
    }
}
