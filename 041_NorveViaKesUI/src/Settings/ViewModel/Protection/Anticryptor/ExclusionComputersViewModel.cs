/*
 * Adapts the generic anti-cryptor items editor to the computer-name exclusion list in the
 * shared-folder anti-cryptor settings. Each stored string becomes a ComputerNameItem and back
 * again through its Name, and items are matched by name alone. Text import turns each one-field
 * row into an item and rejects it unless it passes the item's own host validation. List edits are
 * applied inside Settings.Configure on the stored list.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Settings.ViewModel;

using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Platform.Services.Password;

using NorveVia.Kes.UI.Services;
using Action = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Action;
using NorveVia.Kis.UI.Services.Settings;
using static NorveVia.Kis.UI.Services.Settings.SettingsExporter;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{

    public sealed class ExclusionComputersViewModel : AnticryptorItemsViewModel<ComputerNameItem, ComputersListViewModel, string>
    {
        public ExclusionComputersViewModel(IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings> settings,
            Func<ComputerNameItem> itemViewModelFactory,
            Func<ComputersListViewModel> itemListViewModelFactory,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(settings, itemViewModelFactory, itemListViewModelFactory, passwordAllowanceChecker)
        {
            // The Mandatory flag is read once at construction, so a later change to it does not
            // update IsReadOnly.
            IsReadOnly = Settings.Value.SfAntiCryptor.ExclusionsList.Mandatory;
        }


        protected override IEnumerable<ComputerNameItem> GetAddedItems(ComputersListViewModel items)
        {
            // Items come from the list view model's parsed text, invalid ones included.
            return items.ComputerNameItems;
        }

        protected override IList<string> GetSettingsItemList()
        {
            return Settings.Value.SfAntiCryptor.ExclusionsList.Value;
        }

        protected override string ConvertListItemToSettingsItem(ComputerNameItem listItem)
        {
            // A null item maps to an empty string rather than to null.
            return listItem?.Name ?? string.Empty;
        }

        protected override ComputerNameItem ConvertSettingsItemToListItem(string settingsItem)
        {
            // Built through the factory so each item gets its own validator; setting Name
            // validates it immediately.
            var computerNameItem = ListItemFactory();
            computerNameItem.Name = settingsItem;
            return computerNameItem;
        }

        protected override string ListItemToString(ComputerNameItem listItem)
        {
            return listItem?.Name ?? string.Empty;
        }

        protected override void ApplySettingsItemList(Action<IList<string>> change)
        {
            // The callback edits the stored list in place inside Configure rather than replacing
            // it.
            Settings.Configure(settings => change(settings.SfAntiCryptor.ExclusionsList.Value));
        }

        protected override bool IsEqualByKeyFields(ComputerNameItem item1, ComputerNameItem item2)
        {
            // Two nulls compare equal; the comparison is ordinal and case-sensitive, so "PC1" and
            // "pc1" are different items.
            return item1?.Name == item2?.Name;
        }

        protected override Option<ComputerNameItem> DeserializeListItem(IList<string> stringList, ProcessError processError)
        {
            Guard.ArgumentIsNotNull(stringList, nameof(stringList));

            // Each imported row must carry exactly one field, the name; a row with zero or two
            // fields is reported and skipped.
            if (stringList.Count != 1)
            {
                processError(CollectionImportError.ItemPresentedByInvalidCountOfRows, $"Deserializing {nameof(ComputerNameItem)} item - wrong fields count: {stringList.Count}");
                return Option.None<ComputerNameItem>();
            }

            var result = CreateNewItem();
            result.Name = stringList[0];

            // Reuses the item's host rules, so a name the validator reports as EmptyAddress passes
            // here.
            if (!result.IsValid())
            {
                processError(CollectionImportError.ItemHasInvalidValues, $"Deserializing {nameof(ComputerNameItem)}: {result.Name}");
                return Option.None<ComputerNameItem>();
            }

            return Option.Some(result);
        }

        protected override IList<string> SerializeListItem(ComputerNameItem listItem)
        {
            // Mirrors DeserializeListItem: a single field holding the name.
            return new List<string>(1)
            {
                listItem.Name,
            };
        }
    }
}
