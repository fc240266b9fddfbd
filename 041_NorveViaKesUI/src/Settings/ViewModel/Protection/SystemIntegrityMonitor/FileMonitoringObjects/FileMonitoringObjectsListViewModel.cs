/*
 * Editable list of monitored file paths that plugs file-specific steps into the generic item-list
 * base. Items come from a lazily resolved list, changes to it are applied inside the settings'
 * Configure call, and OnConfirm commits the settings. Editing raises EditInteractionRequest with
 * an interaction object. That object gets the paths already in the list, minus the one being
 * edited, and a callback that turns the committed path into a new settings object for the base's
 * commit callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor.FileMonitoringObjects
{
    public sealed class FileMonitoringObjectsListViewModel :
        ItemListViewModelBase<FileMonitoringObjectViewModel, FileMonitoringObject>
    {
        private readonly ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.Settings> _settings;
        /// <summary>
        /// Resolved on first use; GetSettingsItemList and ApplySettingsItemList both work on this
        /// one list instance.
        /// </summary>
        private readonly Lazy<IList<FileMonitoringObject>> _items;

        public FileMonitoringObjectsListViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.Settings> settings,
            Lazy<IList<FileMonitoringObject>> items,
            InteractionRequest<FileMonitoringObjectInteractionObject> editInteractionRequest)
            : base(backNavigationService, passwordAllowanceChecker)
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings, nameof(settings));
            _items = Guard.EnsureArgumentIsNotNull(items, nameof(items));
            EditInteractionRequest = Guard.EnsureArgumentIsNotNull(editInteractionRequest, nameof(editInteractionRequest));
        }

        protected override bool HasChanges => _settings.HasChanges;

        public InteractionRequest<FileMonitoringObjectInteractionObject> EditInteractionRequest { get; }

        protected override void EditListItem(FileMonitoringObject rule, Action<FileMonitoringObject> commitCallback)
        {
            // Deferred query; it is evaluated once by ToArray when the interaction object is
            // built.
            var alreadyExistingPathes = Items.Select(i => i.Path);
            // A non-null rule means an existing item is being edited. Its path, taken from
            // SelectedItem, is excluded so keeping it unchanged is not reported as a duplicate.
            // For example, with items A and B and B selected, only A counts as taken.
            if (rule != null)
            {
                alreadyExistingPathes = alreadyExistingPathes.Except(new[] { SelectedItem.Path });
            }

            var interactionObject = new FileMonitoringObjectInteractionObject(
                rule?.Path,
                alreadyExistingPathes.ToArray(),
                path => commitCallback(ConvertToFileMonitoringObject(path)));

            EditInteractionRequest.Raise(interactionObject);
        }

        protected override IList<FileMonitoringObject> GetSettingsItemList() => _items.Value;

        protected override void ApplySettingsItemList(Action<IList<FileMonitoringObject>> change)
            => _settings.Configure(s => change(_items.Value));

        protected override bool IsEqualByKeyFields(FileMonitoringObjectViewModel item1, FileMonitoringObjectViewModel item2)
            => string.Equals(item1.Guid, item2.Guid);

        protected override FileMonitoringObject ConvertListItemToSettingsItem(FileMonitoringObjectViewModel listItem)
            => (FileMonitoringObject)listItem;

        protected override FileMonitoringObjectViewModel ConvertSettingsItemToListItem(FileMonitoringObject settingsItem)
            => new FileMonitoringObjectViewModel(settingsItem);

        /// <summary>
        /// For example, a row with path C:\data gives "[C:\data]".
        /// </summary>
        protected override string ListItemToString(FileMonitoringObjectViewModel listItem) => $"[{listItem.Guid}]";

        protected override string GetSettingsName() => "SystemIntegrityMonitor.FileMonitoringObject";

        protected override void OnConfirm() => _settings.Commit();

        private static FileMonitoringObject ConvertToFileMonitoringObject(string path)
        {
            return new FileMonitoringObject()
                       {
                           Path = path
                       };
        }
    }
}
