/*
 * Edits the anti-cryptor list of excluded computers, which settings store as one plain string per
 * name. Items convert to and from settings by their Name, and the list is read-only when settings
 * mark it mandatory. Import and export go through DeserializeListItem and SerializeListItem, which
 * use a one-field row per computer name.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
    // The base class's DeserializeListItem returns the Eka Option<T>; this names it over NorveVia.UI.Core's.
    using NorveVia.UI.Framework.Eka.Optional;

    public sealed class ExclusionComputersViewModel :
        BehaviourDetectionItemsViewModel<ComputerNameItem, ComputersListViewModel, string>
    {
        public ExclusionComputersViewModel(IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings> settings)
            : base(settings)
        {
            IsReadOnly = Settings.Value.SfAntiCryptor.ExclusionsList.Mandatory;
        }

        /// <summary>
        /// Expands a multi-line entry into the per-line items parsed from its text.
        /// </summary>
        protected override IEnumerable<ComputerNameItem> GetAddedItems(ComputersListViewModel items) => items.ComputerNameItems;

        protected override IList<string> GetSettingsItemList() => Settings.Value.SfAntiCryptor.ExclusionsList.Value;

        /// <summary>
        /// A null item is stored as an empty string rather than null.
        /// </summary>
        protected override string ConvertListItemToSettingsItem(ComputerNameItem listItem) => listItem?.Name ?? string.Empty;

        protected override ComputerNameItem ConvertSettingsItemToListItem(string settingsItem) => new ComputerNameItem(settingsItem);

        protected override string ListItemToString(ComputerNameItem listItem) => listItem?.Name ?? string.Empty;

        protected override void ApplySettingsItemList(Action<IList<string>> change)
        {
            // The base supplies the list edit as change; running it inside Configure applies it to
            // the exclusions list of the configured value.
            Settings.Configure(s => change(s.SfAntiCryptor.ExclusionsList.Value));
        }

        protected override bool IsEqualByKeyFields(ComputerNameItem item1, ComputerNameItem item2)
        {
            // Names compare with ordinal string equality, so names differing only in case are
            // distinct items; two null items count as equal.
            return item1?.Name == item2?.Name;
        }

        protected override Option<ComputerNameItem> DeserializeListItem(IList<string> stringList, Kis.UI.Services.Settings.SettingsExporter.ProcessError processError)
        {
            Guard.ArgumentIsNotNull(stringList);
            // An import row must hold exactly one field, the computer name; any other count is a
            // wrong-row-count error and the row yields no item.
            if (stringList.Count != 1)
            {
                processError(CollectionImportError.ItemPresentedByInvalidCountOfRows, $"Deserializing {nameof(ComputerNameItem)} item - wrong fields count: {stringList.Count}");
                return Option.None<ComputerNameItem>();
            }

            // CreateNewItem picks the item type from the current ListEditionState.
            var item = CreateNewItem();
            item.Name = stringList[0];
            // A name that fails validation is reported as an invalid value and not returned.
            if (!item.IsValid())
            {
                processError(CollectionImportError.ItemHasInvalidValues, $"Deserializing {nameof(ComputerNameItem)}: {item.Name}");
                return Option.None<ComputerNameItem>();
            }

            return Option.Some(item);
        }

        protected override IList<string> SerializeListItem(ComputerNameItem listItem)
        {
            // Writes the single field that DeserializeListItem expects, so an exported row reads
            // back as the same name.
            return new List<string> { listItem.Name };
        }
    }
}
