/*
 * Edits the anti-cryptor protection scope: the mode (all hard drives or specific folders) and the
 * specific-folder list, stored as FolderRule entries. Mode changes are written to settings at
 * once. When specific folders are chosen but the list is empty, IsSharedFoldersListEmpty is true.
 * In that state the close command does not set CloseFlag, and the window-closing handler discards
 * pending settings. Item changes and mode changes raise that flag so the view re-reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
    public sealed class ProtectionScopeViewModel :
        BehaviourDetectionItemsViewModel<ProtectionScopePathItem, ProtectionScopePathsList, FolderRule>
    {
        public ProtectionScopeViewModel(IConfigurableValue<Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Settings> settings)
            : base(settings)
        {
            // Assigned through the setter, so when the stored mode differs from the field's
            // default, it is also passed back to Settings.Configure.
            ProtectionScopeMode = Settings.Value.SfAntiCryptor.ProtectionScope.Value;
            IsReadOnly = Settings.Value.SfAntiCryptor.SpecificFoldersList.Mandatory;
            OnWindowClosingCommand = new DelegateCommand<CancelEventArgs>(OnWindowClose);
        }

        public DelegateCommand<CancelEventArgs> OnWindowClosingCommand { get; set; }

        private ProtectionScopeMode _protectionScopeMode;
        public ProtectionScopeMode ProtectionScopeMode
        {
            get => _protectionScopeMode;
            set
            {
                if (SetProperty(ref _protectionScopeMode, value))
                {
                    // Runs only when SetProperty reports a change, so re-selecting the current
                    // mode writes nothing.
                    Settings.Configure(settings => settings.SfAntiCryptor.ProtectionScope.Value = _protectionScopeMode);
                    // Leaving SpecificFolders makes the flag false, so the view is told to re-read
                    // it.
                    if (value == ProtectionScopeMode.AllHardDrives)
                        RaisePropertyChanged(nameof(IsSharedFoldersListEmpty));
                }
            }
        }

        /// <summary>
        /// True only for SpecificFolders mode with no items; AllHardDrives never needs a folder
        /// list.
        /// </summary>
        public bool IsSharedFoldersListEmpty => Items.IsEmpty() && ProtectionScopeMode == ProtectionScopeMode.SpecificFolders;

        protected override void ApplySettingsItemList(Action<IList<FolderRule>> change)
        {
            Settings.Configure(settings => change(settings.SfAntiCryptor.SpecificFoldersList.Value));
        }

        protected override void CloseWindow()
        {
            // With specific folders chosen and none listed, CloseFlag stays unset and the flag is
            // raised again so the view can show the empty-list state.
            if (IsSharedFoldersListEmpty)
            {
                RaisePropertyChanged(nameof(IsSharedFoldersListEmpty));
            }
            else
            {
                base.CloseWindow();
            }
        }

        protected override FolderRule ConvertListItemToSettingsItem(ProtectionScopePathItem listItem)
        {
            return new FolderRule
            {
                Path = listItem.Path,
                Enabled = listItem.Enabled
            };
        }

        protected override ProtectionScopePathItem ConvertSettingsItemToListItem(FolderRule folderRule)
        {
            return new ProtectionScopePathItem(folderRule.Path, false)
            {
                Enabled = folderRule.Enabled
            };
        }

        protected override IEnumerable<ProtectionScopePathItem> GetAddedItems(ProtectionScopePathsList items) => items.SharedFolderPaths;

        protected override IList<FolderRule> GetSettingsItemList() => Settings.Value.SfAntiCryptor.SpecificFoldersList.Value;

        protected override bool IsEqualByKeyFields(ProtectionScopePathItem item1, ProtectionScopePathItem item2)
        {
            // Path and Enabled must both match; a null item matches nothing.
            return item1 is not null &&
                   item2 is not null &&
                   item1.Path.Equals(item2.Path) &&
                   item1.Enabled.Equals(item2.Enabled);
        }

        protected override string ListItemToString(ProtectionScopePathItem listItem) => listItem.Path;
        protected override void OnItemsChanged(System.Collections.ObjectModel.ObservableCollection<ProtectionScopePathItem> oldItems, System.Collections.ObjectModel.ObservableCollection<ProtectionScopePathItem> newItems)
        {
            base.OnItemsChanged(oldItems, newItems);
            // The item count only affects the flag in SpecificFolders mode.
            if (ProtectionScopeMode == ProtectionScopeMode.SpecificFolders)
                RaisePropertyChanged(nameof(IsSharedFoldersListEmpty));
        }

        private void OnWindowClose(CancelEventArgs e)
        {
            // Pending changes are discarded when the window closes with an empty specific-folder
            // list; this handler leaves e untouched.
            if (IsSharedFoldersListEmpty)
            {
                Settings.Discard();
            }
        }
    }
}
