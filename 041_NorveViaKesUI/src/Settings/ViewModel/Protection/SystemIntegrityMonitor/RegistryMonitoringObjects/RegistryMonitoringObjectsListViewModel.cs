/*
 * Editable list of monitored registry keys and values, built the same way as the file list on the
 * generic item-list base. The recursive flag travels through the edited key text as a tag.
 * AddRecursiveTagIfNeed builds the text shown for editing, and on commit the key is trimmed, the
 * tag is cut from Path, and its presence sets Recursive. The validators factory and the on-demand
 * flag are passed unchanged to each interaction object. OnConfirm commits the settings.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor.RegistryMonitoringObjects
{
    public sealed class RegistryMonitoringObjectsListViewModel :
        ItemListViewModelBase<RegistryMonitoringObjectViewModel, RegistryMonitoringObject>
    {
        private readonly ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.Settings> _settings;
        private readonly Lazy<IList<RegistryMonitoringObject>> _items;
        private readonly ValidatorsFactory _validatorsFactory;
        /// <summary>
        /// Passed unchanged into every interaction object; this class does not read it otherwise.
        /// </summary>
        private readonly bool _isOnDemandRules;

        public RegistryMonitoringObjectsListViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.Settings> settings,
            Lazy<IList<RegistryMonitoringObject>> items,
            InteractionRequest<RegistryMonitoringObjectInteractionObject> editInteractionRequest,
            ValidatorsFactory validatorsFactory,
            bool isOnDemandRules)
            : base(backNavigationService, passwordAllowanceChecker)
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings, nameof(settings));
            _items = Guard.EnsureArgumentIsNotNull(items, nameof(items));
            _validatorsFactory = Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory));
            EditInteractionRequest = Guard.EnsureArgumentIsNotNull(editInteractionRequest, nameof(editInteractionRequest));
            _isOnDemandRules = isOnDemandRules;
        }

        protected override bool HasChanges => _settings.HasChanges;

        public InteractionRequest<RegistryMonitoringObjectInteractionObject> EditInteractionRequest { get; }

        protected override void EditListItem(RegistryMonitoringObject rule, Action<RegistryMonitoringObject> commitCallback)
        {
            // For a new item the rule is null, so the value name is null and the type falls back
            // to Unknown.
            var interactionObject = new RegistryMonitoringObjectInteractionObject(
                RecursivePath.AddRecursiveTagIfNeed(rule),
                rule?.ValueName,
                rule?.ObjectType ?? RegistryMonitoringObjectType.Unknown,
                _validatorsFactory,
                _isOnDemandRules,
                (keyName, parameterName, objectType) => commitCallback(ConvertToRegistryMonitoringObject(keyName.Trim(), parameterName, objectType)));

            EditInteractionRequest.Raise(interactionObject);
        }

        protected override IList<RegistryMonitoringObject> GetSettingsItemList() => _items.Value;

        protected override void ApplySettingsItemList(Action<IList<RegistryMonitoringObject>> change)
            => _settings.Configure(s => change(_items.Value));

        protected override bool IsEqualByKeyFields(RegistryMonitoringObjectViewModel item1, RegistryMonitoringObjectViewModel item2)
            => item1.EqualTo(item2);

        protected override RegistryMonitoringObject ConvertListItemToSettingsItem(RegistryMonitoringObjectViewModel listItem)
            => (RegistryMonitoringObject)listItem;

        protected override RegistryMonitoringObjectViewModel ConvertSettingsItemToListItem(RegistryMonitoringObject settingsItem)
            => new RegistryMonitoringObjectViewModel(settingsItem);

        protected override string ListItemToString(RegistryMonitoringObjectViewModel listItem) => $"[{listItem.Guid}]";

        protected override string GetSettingsName() => "SystemIntegrityMonitor.RegistryMonitoringObject";

        /// <summary>
        /// Commit makes the changes applied through Configure take effect in the settings.
        /// </summary>
        protected override void OnConfirm() => _settings.Commit();

        private static RegistryMonitoringObject ConvertToRegistryMonitoringObject(
            string keyName,
            string parameterName,
            RegistryMonitoringObjectType objectType)
        {
            // Path holds the key without the tag, and Recursive is true only when the tag was
            // present. A recursive rule therefore opens with the tag, and if it is committed with
            // the tag still there, it comes back recursive.
            return new RegistryMonitoringObject()
                       {
                           Path = RecursivePath.CutRecursiveTagIfNeed(keyName),
                           ValueName = parameterName,
                           Recursive = RecursivePath.HasRecursiveTag(keyName),
                           ObjectType = objectType
                       };
        }
    }
}
