/*
 * Edits printer access settings for one printer device type inside a configurable settings value.
 * The verdict for that type is read and written through _settings. The type's attributes appear as
 * PrintAccessRuleViewModel items in the base item list, which reads them through
 * GetSettingsItemList, writes them through ApplySettingsItemList, and converts between the two
 * forms with the convert methods. Editing a rule runs in a child transaction that is committed
 * only when the edit page confirms. Back and Save end the page through the confirmation object.
 */
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.DeviceControl.SettingsExtensions;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Password;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    /// <summary>
    /// Printer device type
    /// </summary>
    public class PrinterDeviceTypeParametersViewModel : ItemListViewModel<PrintAccessRuleViewModel, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute>
    {
        private readonly IConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> _settings;
        private readonly DeviceType _deviceType;
        private readonly IDeviceTypesNavigation _navigation;
        private readonly INavigationConfirmation _confirmation;

        public PrinterDeviceTypeParametersViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            IConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> settings,
            DeviceType deviceType,
            IDeviceTypesNavigation navigation,
            INavigationConfirmation confirmation) : base(backNavigationService, passwordAllowanceChecker)
        {
            Guard.ArgumentIsNotNull(settings);
            Guard.ArgumentIsNotNull(navigation);
            Guard.ArgumentIsNotNull(confirmation);

            _settings = settings;
            _navigation = navigation;
            _confirmation = confirmation;
            PrinterType = deviceType;
            // True only for the local printer type; any other printer type passed in gives false.
            IsLocalPrinter = PrinterType == DeviceType.DeviceControl_DeviceType_Printer_Local;
            BackCommand = new DelegateCommand(GoBack);
            SaveCommand = new DelegateCommand(Save);
        }

        public ICommand BackCommand { get; }

        public ICommand SaveCommand { get; }

        public bool IsLocalPrinter { get; }

        public bool IsConnectAccessRuleEditAvailable => true;

        /// <summary>
        /// Rules can be edited only while the type's verdict is Allow.
        /// </summary>
        public bool IsPrintAccessRuleEditAvailable => AccessRule == Verdict.Verdict_DeviceControl_Allow;

        public DeviceType PrinterType { get; }

        public Verdict AccessRule
        {
            get
            {
                // Read live from settings on every call, so there is no cached copy to keep in
                // sync.
                return _settings.Value.GetDeviceAccessRule(PrinterType).Verdict;
            }
            set
            {
                // Assigning the current verdict is a no-op. Otherwise the verdict is written
                // through Configure, and the dependent edit-availability flag is notified as well.
                if (AccessRule != value)
                {
                    _settings.Configure(s => s.GetDeviceAccessRule(PrinterType).Verdict = value);
                    RaisePropertyChanged(nameof(AccessRule));
                    RaisePropertyChanged(nameof(IsPrintAccessRuleEditAvailable));
                }
            }
        }

        protected override bool HasChanges => _settings.HasChanges;

        protected override void EditListItem(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute listItem, Action<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute> commitCallback)
        {
            Guard.ArgumentIsNotNull(commitCallback);

            // A null listItem means a new rule is being added, so the edit page receives no view
            // model.
            var vm = listItem != null
                ? ConvertSettingsItemToListItem(listItem)
                : default;

            // The edit page works on a child transaction. Only the confirmed path commits it into
            // _settings, so an edit that is not confirmed leaves the parent settings untouched.
            var childSettings = _settings.BeginTransaction();
            _navigation.PrintAccessEdit(childSettings, vm)
                .OnConfirmed(arg =>
                {
                    _settings.CommitTransaction(childSettings);

                    // The edit page is expected to return a PrintAccessRuleViewModel, which is
                    // turned back into an attribute for the base list.
                    var accessRule = (PrintAccessRuleViewModel)arg;
                    commitCallback(accessRule.ToAttribute());
                });
        }

        protected override void ApplySettingsItemList(Action<IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute>> change)
        {
            // Works on a split copy of the stored attributes: the change is applied to that copy,
            // then the type's attributes are replaced wholesale.
            var tempList = GetSettingsItemList();
            change(tempList);
            _settings.Configure(s =>
            {
                var rule = s.GetDeviceAccessRule(PrinterType);
                // Any change to the list also forces the verdict to Allow. For example, adding a
                // rule while the type is blocked leaves it allowed with the new list.
                rule.Verdict = Verdict.Verdict_DeviceControl_Allow;
                rule.Attributes.Clear();
                rule.Attributes.AddRange(tempList);
            });
            
            RaisePropertyChanged(nameof(AccessRule));
            RaisePropertyChanged(nameof(IsPrintAccessRuleEditAvailable));
        }

        /// <summary>
        /// Rules are compared by print flag, priority and the concatenated principal string. Two
        /// rules with the same principals listed in a different order therefore compare unequal.
        /// </summary>
        protected override bool IsEqualByKeyFields(PrintAccessRuleViewModel item1, PrintAccessRuleViewModel item2) =>
            item1.AllowPrint == item2.AllowPrint
            && item1.Principals == item2.Principals
            && item1.Priority == item2.Priority;

        protected override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute ConvertListItemToSettingsItem(PrintAccessRuleViewModel listItem) =>
            listItem.ToAttribute();

        protected override PrintAccessRuleViewModel ConvertSettingsItemToListItem(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute settingsItem) =>
            new PrintAccessRuleViewModel(settingsItem);

        /// <summary>
        /// For example, priority 2 with printing denied gives "Prio-2, Access-False".
        /// </summary>
        protected override string ListItemToString(PrintAccessRuleViewModel listItem) =>
            $"Prio-{listItem.Priority}, Access-{listItem.AllowPrint}";

        /// <summary>
        /// Nothing extra happens on confirm; list changes already reach _settings through
        /// ApplySettingsItemList.
        /// </summary>
        protected override void OnConfirm()
        { }

        /// <inheritdoc />
        protected override IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute> GetSettingsItemList()
        {
            // Splits each stored attribute into one deep copy per allowed-operations entry. An
            // attribute with entries A and B yields two items, one holding only A and one only B,
            // while an attribute with no entries yields none. The copies keep list edits from
            // touching _settings.Value directly.
            var attributes = _settings.Value.GetDeviceAccessRule(PrinterType).Attributes;
            var result = new List<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute>();
            foreach (var attribute in attributes)
            {
                foreach (var attributeAllowedOperations in attribute.AllowedOperations)
                {
                    var tmpAttribute = attribute.DeepCopy();
                    tmpAttribute.AllowedOperations.Clear();
                    tmpAttribute.AllowedOperations.Add(attributeAllowedOperations.DeepCopy());
                    result.Add(tmpAttribute);
                }
            }

            return result;
        }

        /// <inheritdoc />
        protected override string GetSettingsName() => "RuleAttribute";

        /// <inheritdoc />
        protected override void OnSettingsChangedCore() => ReloadSettings();

        /// <inheritdoc />
        protected override void OnItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<PrintAccessRuleViewModel> e)
        {
            base.OnItemPropertyChanged(sender, e);

            // Only changes to the print flag or priority trigger a write-back; other property
            // changes are left to the base handler.
            var toMutating = new[]
            {
                nameof(PrintAccessRuleViewModel.AllowPrint),
                nameof(PrintAccessRuleViewModel.Priority),
            };

            if (toMutating.Contains(e.PropertyName))
            {
                // Hands the changed item to the base class's Apply with an empty change action.
                Apply(new[] { e.Item }, vm => { });
            }
        }

        private void GoBack()
        {
            // The list is cancelled before the confirmation object is told the page was cancelled.
            Cancel();
            _confirmation.Cancel();
        }

        private void Save()
        {
            // The list is confirmed only when the base class allows it, but the confirmation
            // object is confirmed in either case.
            if (CanConfirm)
            {
                Confirm();
            }

            _confirmation.Confirm();
        }

        private void ReloadSettings()
        {
            // Reloading only renotifies, because both properties read their values from _settings
            // on demand.
            RaisePropertyChanged(nameof(AccessRule));
            RaisePropertyChanged(nameof(IsPrintAccessRuleEditAvailable));
        }
    }
}
