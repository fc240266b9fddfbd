/*
 * Edits the anti-cryptor folder exclusion list, which settings store as FolderRule entries. Each
 * rule's Path and Enabled flag map to a MaskedExclusionItem's Exclusion and Enabled, and back. The
 * list is read-only when settings mark it mandatory. Edits from the base are applied inside
 * Settings.Configure to ExcludeFoldersList.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
    public sealed class MaskedExclusionsViewModel :
        BehaviourDetectionItemsViewModel<MaskedExclusionItem, MaskedExclusionsList, FolderRule>
    {
        public MaskedExclusionsViewModel(IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings> settings)
            : base(settings)
        {
            IsReadOnly = Settings.Value.SfAntiCryptor.ExcludeFoldersList.Mandatory;
        }

        protected override void ApplySettingsItemList(Action<IList<FolderRule>> change)
        {
            Settings.Configure(settings => change(settings.SfAntiCryptor.ExcludeFoldersList.Value));
        }

        protected override FolderRule ConvertListItemToSettingsItem(MaskedExclusionItem listItem)
        {
            return new FolderRule
            {
                Path = listItem.Exclusion,
                Enabled = listItem.Enabled
            };
        }

        protected override MaskedExclusionItem ConvertSettingsItemToListItem(FolderRule settingsItem)
        {
            return new MaskedExclusionItem(settingsItem.Path, false)
            {
                Enabled = settingsItem.Enabled
            };
        }

        /// <summary>
        /// Expands a multi-line entry into the per-line items parsed from its text.
        /// </summary>
        protected override IEnumerable<MaskedExclusionItem> GetAddedItems(MaskedExclusionsList items) => items.Exclusions;

        protected override IList<FolderRule> GetSettingsItemList() => Settings.Value.SfAntiCryptor.ExcludeFoldersList.Value;

        protected override bool IsEqualByKeyFields(MaskedExclusionItem item1, MaskedExclusionItem item2)
        {
            // Both mask and Enabled flag must match, so one mask held once enabled and once
            // disabled counts as two items; a null item matches nothing, not even another null.
            return item1 is not null &&
                   item2 is not null &&
                   item1.Exclusion.Equals(item2.Exclusion) &&
                   item1.Enabled.Equals(item2.Enabled);
        }

        protected override string ListItemToString(MaskedExclusionItem listItem) => listItem.Exclusion;
    }
}
