using System;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.Settings;

    /// <summary>
    /// Edits one system integrity monitoring rule on the edit rule page. The rule is edited as a
    /// copy (a new rule when none is given); its name must be set and must not be one of the other
    /// rules' names. Confirming hands the copy to the rules list's callback and goes back.
    /// </summary>
    public sealed class EditRuleViewModel : ItemEditViewModel<FileAndRegistryMonitorRule>
    {
        private readonly string[] _existingNames;
        private readonly string _originalName;
        private readonly Action<FileAndRegistryMonitorRule> _commitCallback;

        public EditRuleViewModel(
            FileAndRegistryMonitorRule rule,
            string[] existingNames,
            Action<FileAndRegistryMonitorRule> commitCallback,
            ICommitableConfigurableValue<Settings> settings,
            bool isOnDemandRule,
            BackNavigationService backNavigationService)
            : base(rule, backNavigationService)
        {
            _existingNames = Guard.EnsureArgumentIsNotNull(existingNames, null, nameof(existingNames));
            _commitCallback = Guard.EnsureArgumentIsNotNull(commitCallback, null, nameof(commitCallback));
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            _originalName = rule?.Name;
        }

        protected override bool IsValidModel =>
            !string.IsNullOrWhiteSpace(Item.Name) &&
            (Item.Name == _originalName || !_existingNames.Contains(Item.Name));

        protected override FileAndRegistryMonitorRule CloneItem(FileAndRegistryMonitorRule source) =>
            (FileAndRegistryMonitorRule)EkaStructHelper.DeepCopy(source);

        protected override FileAndRegistryMonitorRule CreateNewItem() =>
            new FileAndRegistryMonitorRule { Id = Guid.NewGuid().ToString() };

        protected override bool ItemsIsEquals(FileAndRegistryMonitorRule x, FileAndRegistryMonitorRule y) => x.Equals(y);

        protected override void OnConfirm() => _commitCallback(Item);
    }
}
