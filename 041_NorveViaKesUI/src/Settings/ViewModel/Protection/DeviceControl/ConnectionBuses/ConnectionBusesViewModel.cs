/*
 * Edits the connection bus access rules in device control settings, showing one checkable item per
 * bus whose Enabled state stands for an Allow or Deny verdict. Items are read from and written
 * back to the BusAccessRules list of a settings controller taken from the region context. Edits go
 * through Configure and are persisted only when OnConfirm commits. Allow and Block commands flip a
 * single bus, and a ValueChanged subscription lets the base list reload when the settings change.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.ConnectionBuses
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Windows.Input;

    using NorveVia.Kes.UI.Services.Navigation;
    using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
    using NorveVia.UI.Common.Navigation;
    using NorveVia.UI.Common.Services;
    using NorveVia.UI.Core.Services.Configurable;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Platform.Services.Password;

    #endregion

    public class ConnectionBusesViewModel : ItemListViewModel<ConnectionBusViewModel, BusAccessRule>
    {
        private readonly ICommitableConfigurableValue<Settings> _settingsController;

        public ConnectionBusesViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            RegionContextParametersRetriever retriever) : base(backNavigationService, passwordAllowanceChecker)
        {
            Guard.ArgumentIsNotNull(retriever, null, nameof(retriever));

            _settingsController = retriever.ExtractDeviceControlSettings();
            // Any change to the underlying settings value reruns OnSettingsChanged, so the list
            // stays in step with the controller.
            _settingsController.ValueChanged += (_, __) => OnSettingsChanged();

            // Each command is enabled only in the state it changes: Allow needs a disabled bus and
            // Block an enabled one; a null parameter disables both.
            AllowCommand = new DelegateCommand<ConnectionBusViewModel>(bus => bus.Enabled = true, bus => bus?.Enabled == false);
            BlockCommand = new DelegateCommand<ConnectionBusViewModel>(bus => bus.Enabled = false, bus => bus?.Enabled ?? false);
        }

        /// <summary>
        /// Reflects the Mandatory flag of the bus rules setting.
        /// </summary>
        public bool IsLocked => _settingsController.Value.BusAccessRules.Mandatory;
        public ICommand AllowCommand { get; }
        public ICommand BlockCommand { get; }

        protected override bool HasChanges => _settingsController.HasChanges;

        protected override void EditListItem(BusAccessRule listItem, Action<BusAccessRule> commitCallback)
        {
            // Bus rules are not edited through a dialog; their state changes through AllowCommand
            // and BlockCommand, so reaching this throws.
            throw new NotSupportedException();
        }

        protected override IList<BusAccessRule> GetSettingsItemList()
        {
            return _settingsController.Value.BusAccessRules.Value;
        }

        protected override void ApplySettingsItemList(
            Action<IList<BusAccessRule>> change)
        {
            // The change runs against the rule list inside Configure, so the controller tracks it
            // and reports it through HasChanges until it is committed.
            _settingsController.Configure(s => change(s.BusAccessRules.Value));
        }

        protected override bool IsEqualByKeyFields(ConnectionBusViewModel item1, ConnectionBusViewModel item2)
        {
            // Only the bus type identifies a rule, so two items for the same bus match even when
            // one allows and the other blocks.
            return item1.Type.Equals(item2.Type);
        }

        protected override BusAccessRule ConvertListItemToSettingsItem(ConnectionBusViewModel listItem)
        {
            return new BusAccessRule
            {
                BusType = listItem.Type,
                Verdict = listItem.Enabled
                    ? Verdict.Allow
                    : Verdict.Deny
            };
        }

        protected override ConnectionBusViewModel ConvertSettingsItemToListItem(BusAccessRule rule)
        {
            // Only Verdict.Allow gives an enabled item; any other verdict shows as blocked and is
            // written back as Deny by ConvertListItemToSettingsItem.
            return new ConnectionBusViewModel(rule.BusType, rule.Verdict == Verdict.Allow);
        }

        protected override string ListItemToString(ConnectionBusViewModel listItem)
        {
            return $"{listItem.Type}";
        }

        protected override string GetSettingsName()
        {
            return nameof(BusAccessRule);
        }

        protected override void OnConfirm()
        {
            _settingsController.Commit();
        }
    }
}
