/*
 * Adapts the generic items editor to the folder exclusion masks of the shared-folder anti-cryptor
 * settings, which are stored as FolderRule entries. Each rule maps to a MaskedExclusionItem by
 * path and enabled state in both directions. List edits are applied inside Settings.Configure on
 * the stored list, and the editor is read-only when that list is mandatory.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Settings.ViewModel;

using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Platform.Services.Password;

using Action = System.Action;

using NorveVia.Kes.UI.Services;

using MaskedExclusionItemExclusion = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.FolderRule;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor
{
    public sealed class MaskedExclusionsViewModel : AnticryptorItemsViewModel<MaskedExclusionItem, MaskedExclusionsList, MaskedExclusionItemExclusion>
    {
        public MaskedExclusionsViewModel(IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings> settings,
            Func<MaskedExclusionItem> itemViewModelFactory,
            Func<MaskedExclusionsList> itemListViewModelFactory,
            IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(settings, itemViewModelFactory, itemListViewModelFactory, passwordAllowanceChecker)
        {
            // The Mandatory flag is read once at construction, so a later change to it does not
            // update IsReadOnly.
            IsReadOnly = Settings.Value.SfAntiCryptor.ExcludeFoldersList.Mandatory;
        }

        protected override void ApplySettingsItemList(Action<IList<MaskedExclusionItemExclusion>> change)
        {
            Settings.Configure(settings => change(settings.SfAntiCryptor.ExcludeFoldersList.Value));
        }

        protected override MaskedExclusionItemExclusion ConvertListItemToSettingsItem(MaskedExclusionItem listItem)
        {
            // Only Path and Enabled are set; any other FolderRule members keep their defaults in
            // each new rule.
            return new MaskedExclusionItemExclusion
            {
                Path = listItem.Exclusion,
                Enabled = listItem.Enabled
            };
        }

        protected override MaskedExclusionItem ConvertSettingsItemToListItem(MaskedExclusionItemExclusion settingsItem)
        {
            // The path-only constructor starts the item disabled, so the stored enabled state is
            // set afterwards.
            return new MaskedExclusionItem(settingsItem.Path)
            {
                Enabled = settingsItem.Enabled
            };
        }

        protected override IEnumerable<MaskedExclusionItem> GetAddedItems(MaskedExclusionsList items)
        {
            return items.Exclusions;
        }

        protected override IList<MaskedExclusionItemExclusion> GetSettingsItemList()
        {
            return Settings.Value.SfAntiCryptor.ExcludeFoldersList.Value;
        }

        protected override bool IsEqualByKeyFields(MaskedExclusionItem item1, MaskedExclusionItem item2)
        {
            // Unlike computer names, two nulls are not equal here, and the enabled state is part
            // of the key, so the same mask once enabled and once disabled counts as two items.
            return item1 != null && item2 != null && item1.Exclusion.Equals(item2.Exclusion) && item1.Enabled == item2.Enabled;
        }

        protected override string ListItemToString(MaskedExclusionItem listItem)
        {
            // The enabled state is left out of the string form.
            return listItem.Exclusion;
        }
    }
}
