/*
 * Builds the device-access settings page from the committable device-control settings. Each access
 * rule becomes a row view model, and the rows are shown through three filtered views: storage,
 * external and Wi‑Fi. The user can set a row's verdict directly or open a detail editor. A detail
 * editor works on a transaction from BeginTransaction; when confirmed, that transaction is
 * committed and the row's verdict is reread from the settings. Verdicts set directly stay in the
 * rows until Save writes them into the settings and commits. Any settings ValueChanged rebuilds
 * every row from the stored settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;

using JetBrains.Annotations;

using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.DeviceControl.SettingsExtensions;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

using Verdict = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Verdict;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    public sealed class DeviceTypesPageViewModel : NorveVia.Kis.UI.Settings.ViewModel.Common.LockedPolicyBindableViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings>
    {
        /// <summary>
        /// Row list shared as the Source of all three CollectionViewSources. Each reload replaces
        /// it with a new list, so old views keep pointing at the previous list.
        /// </summary>
        private List<DeviceTypeViewModel> _devices;

        /// <summary>
        /// Backing field for CloseFlag; setting it to true is how Save and Cancel ask the view to
        /// close.
        /// </summary>
        private bool _closeFlag;

        private readonly IDeviceTypesNavigation _navigation;

        private readonly ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> _settings;

        /// <summary>
        /// Raised before a storage device editor opens when the row's verdict is anything but
        /// VERDICT_DEPENDS_ON_RULES; the edit runs only through the request's confirm callback.
        /// </summary>
        [UsedImplicitly]
        public ConfirmationRequest DeviceEditConfirmationRequest { get; } = new ();

        [UsedImplicitly]
        public ConfirmationRequest WifiEditConfirmationRequest { get; } = new ();

        public DeviceTypesPageViewModel(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> settings, IDeviceTypesNavigation navigation)
            : base("DeviceControl")
        {
            Guard.ArgumentIsNotNull(navigation, null, nameof(navigation));
            _navigation = navigation;

            _settings = settings;
            // Sender and arguments are ignored; OnSettingsChanged is deferred through InUiAsync
            // and rebuilds all rows and views.
            _settings.ValueChanged += (_, _) => InUiAsync(OnSettingsChanged);

            EditStorageDeviceCommand = new DelegateCommand<DeviceTypeViewModel>(EditStorageDevice);
            EditExternalDeviceCommand = new DelegateCommand<DeviceTypeViewModel>(EditExternalDevice);
            EditWifiNetworkCommand = new DelegateCommand<DeviceTypeViewModel>(EditWifiNetwork);
            // These three commands change only the row view model. Nothing reaches the settings
            // until SaveCommand copies row verdicts across.
            AllowDeviceAccessCommand = new DelegateCommand<DeviceTypeViewModel>(device => device.Verdict = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Verdict.VERDICT_ALLOW);
            DenyDeviceAccessCommand = new DelegateCommand<DeviceTypeViewModel>(device => device.Verdict = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Verdict.VERDICT_DENY);
            DeviceAccessDependsOnBusCommand = new DelegateCommand<DeviceTypeViewModel>(device => device.Verdict = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Verdict.VERDICT_DEPENDS_ON_BUS);
            // Configure must run before Commit so the committed value already holds the row
            // verdicts; the page closes only after both steps.
            SaveCommand = new DelegateCommand(
                () =>
                {
                    _settings.Configure(ApplyDeviceAccessRuleVerdicts);
                    _settings.Commit();
                    CloseFlag = true;
                });
            // Cancel only closes the page. Row verdicts that were not saved are never copied into
            // the settings.
            CancelCommand = new DelegateCommand(() => CloseFlag = true);

            ReloadSettings();
        }

        public CollectionViewSource StorageDevices { get; private set; }

        public CollectionViewSource ExternalDevices { get; private set; }

        public CollectionViewSource WifiNetworks { get; private set; }

        public ICommand EditExternalDeviceCommand { get; }

        public ICommand EditStorageDeviceCommand { get; }

        public ICommand AllowDeviceAccessCommand { get; }

        public ICommand DenyDeviceAccessCommand { get; }

        public ICommand DeviceAccessDependsOnBusCommand { get; }

        public ICommand EditWifiNetworkCommand { get; }

        public ICommand SaveCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// Reflects the Mandatory flag of the access rules; ReloadSettings raises its change after
        /// each rebuild.
        /// </summary>
        public bool IsLocked => _settings.Value.DeviceAccessRules.Mandatory;

        public bool CloseFlag
        {
            get => _closeFlag;
            set
            {
                _closeFlag = value;
                RaisePropertyChanged(nameof(CloseFlag));
            }
        }

        protected override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings Model => _settings.Value;

        protected override void ChangeModel(Action<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> change) => _settings.Configure(change);

        /// <summary>
        /// Looks up each row's rule by Type and overwrites its verdict with the row's. This
        /// includes the inserted virtual-printer row, so that rule is written too.
        /// </summary>
        private void ApplyDeviceAccessRuleVerdicts(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings settings)
        {
            if (_devices != null)
            {
                foreach (DeviceTypeViewModel t in _devices)
                {
                    DeviceAccessRule r = settings.GetDeviceAccessRule(t.Type);
                    r.Verdict = t.Verdict;
                }
            }
        }

        private void EditStorageDevice(DeviceTypeViewModel storageDevice)
        {
            Guard.ArgumentIsNotNull(storageDevice, null, nameof(storageDevice));
            // Ensures the command parameter is a storage row before editing it with the generic
            // per-type editor.
            Guard.Assert(storageDevice.IsStorageDevice, nameof(storageDevice.IsStorageDevice), $"{nameof(storageDevice)}.{nameof(storageDevice.IsStorageDevice)}");

            EditDeviceWithConfirmation(DeviceEditConfirmationRequest, storageDevice, EditDevice);
        }

        private void EditExternalDevice(DeviceTypeViewModel externalDevice)
        {
            Guard.ArgumentIsNotNull(externalDevice, null, nameof(externalDevice));
            Guard.Assert(externalDevice.IsExternalDevice, nameof(externalDevice.IsExternalDevice), $"{nameof(externalDevice)}.{nameof(externalDevice.IsExternalDevice)}");

            // Printer and virtual printer share one editor, which receives the type. Bluetooth has
            // its own editor. Any other external type does nothing. The types differ, so at most
            // one branch runs.
            if (externalDevice.Type == DeviceType.eDtPrinter || externalDevice.Type == DeviceType.eDtPrinterVirtual)
            {
                EditPrinter(externalDevice.Type);
            }

            if (externalDevice.Type == DeviceType.eDtBluetooth)
            {
                EditBluetooth();
            }
        }

        private void EditWifiNetwork(DeviceTypeViewModel wifiNetwork)
        {
            Guard.ArgumentIsNotNull(wifiNetwork, null, nameof(wifiNetwork));
            Guard.Assert(wifiNetwork.IsWifiNetwork, nameof(wifiNetwork.IsWifiNetwork), $"{nameof(wifiNetwork)}.{nameof(wifiNetwork.IsWifiNetwork)}");

            // The Wi‑Fi editor needs no type; EditWifi always refreshes the eDtNetwork row
            // afterwards.
            EditDeviceWithConfirmation(WifiEditConfirmationRequest, wifiNetwork, _ => EditWifi());
        }

        /// <summary>
        /// If the verdict is anything but VERDICT_DEPENDS_ON_RULES, the edit is wrapped in a
        /// confirmation request; otherwise it runs at once. For example, a row set to VERDICT_ALLOW
        /// shows the confirmation first, while a row already at VERDICT_DEPENDS_ON_RULES opens the
        /// editor directly. External-device edits skip this check.
        /// </summary>
        private void EditDeviceWithConfirmation(ConfirmationRequest confirmationRequest, DeviceTypeViewModel device, Action<DeviceType> editAction)
        {
            if (device.Verdict != NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Verdict.VERDICT_DEPENDS_ON_RULES)
            {
                confirmationRequest.Raise(() => editAction(device.Type), null);
            }
            else
            {
                editAction(device.Type);
            }
        }

        private void EditPrinter(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType deviceType)
        {
            // The editor works on a separate transaction. Only the confirm path commits it, so a
            // dismissed editor leaves _settings untouched.
            IConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> transaction = _settings.BeginTransaction();
            _navigation.PrinterDeviceTypeParameters(transaction, deviceType)
                       .OnConfirmed(
                           _ =>
                           {
                               _settings.CommitTransaction(transaction);
                               // Refresh must follow the commit, because UpdateDeviceVerdict reads
                               // the verdict from _settings.Value.
                               UpdateDeviceVerdict(deviceType);
                           });
        }

        private void EditWifi()
        {
            IConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> transaction = _settings.BeginTransaction();
            _navigation.TrustedWifiNetworksSettings(transaction)
                       .OnConfirmed(
                           _ =>
                           {
                               _settings.CommitTransaction(transaction);
                               // Wi‑Fi settings belong to the eDtNetwork rule, so that row is
                               // refreshed.
                               UpdateDeviceVerdict(DeviceType.eDtNetwork);
                           });
        }

        private void EditDevice(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType deviceType)
        {
            IConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> transaction = _settings.BeginTransaction();
            _navigation.DeviceTypeParameters(transaction, deviceType)
                       .OnConfirmed(
                           _ =>
                           {
                               _settings.CommitTransaction(transaction);
                               UpdateDeviceVerdict(deviceType);
                           });
        }

        private void EditBluetooth()
        {
            IConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings> transaction = _settings.BeginTransaction();
            _navigation.EditBluetoothSettings(transaction)
                       .OnConfirmed(
                           _ =>
                           {
                               _settings.CommitTransaction(transaction);
                               // After the Bluetooth transaction is committed, the Bluetooth row
                               // picks up whatever verdict the editor left in the rule.
                               UpdateDeviceVerdict(DeviceType.eDtBluetooth);
                           });
        }

        private void UpdateDeviceVerdict(DeviceType deviceType)
        {
            // Takes the first row of that type. eDtTerminal and eDtVideo have no rows, so the
            // guard below fails for them.
            DeviceTypeViewModel device = _devices.FirstOrDefault(d => d.Type == deviceType);
            Guard.IsNotNull(device, $"Can't find device with type {deviceType}", nameof(device));
            // The row takes the stored verdict, replacing any verdict the user had set on it
            // without saving.
            device.Verdict = _settings.Value.GetDeviceAccessRule(deviceType).Verdict;
        }

        private void OnSettingsChanged()
        {
            ReloadSettings();
            // The collection properties have private setters that raise nothing, so announcing
            // every property is what rebinds the view to the new CollectionViewSources.
            RaiseAllPropertiesChanged();
        }

        private void ReloadSettings()
        {
            // Drops terminal and video rules, wraps each remaining rule with its current verdict,
            // and orders rows by the numeric value of DeviceType.
            _devices = _settings.Value.DeviceAccessRules.Value
                                .Where(rule => rule.DeviceType.NotIn(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.eDtTerminal, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.eDtVideo))
                                .Select(rule => new DeviceTypeViewModel(rule.DeviceType, rule.Verdict))
                                .OrderBy(d => d.Type)
                                .ToList();

            // Must run before the views are built so the virtual printer row is part of their
            // source list.
            AddNetworkPrinterViewModel();

            // All three views filter the same list by row kind; a row matching none of the three
            // kinds appears in no view.
            StorageDevices = new CollectionViewSource { Source = _devices };
            StorageDevices.View.Filter = item => ((DeviceTypeViewModel)item).IsStorageDevice;

            ExternalDevices = new CollectionViewSource { Source = _devices };
            ExternalDevices.View.Filter = item => ((DeviceTypeViewModel)item).IsExternalDevice;

            WifiNetworks = new CollectionViewSource { Source = _devices };
            WifiNetworks.View.Filter = item => ((DeviceTypeViewModel)item).IsWifiNetwork;

            RaisePropertyChanged(nameof(IsLocked));
        }

        /// <summary>
        /// Inserts a row for the virtual printer rule right after the printer row. For example,
        /// with the printer at index 5, the new row goes to index 6. With no printer row, IndexOf
        /// returns -1 and the row goes to index 0. SingleOrDefault throws if more than one printer
        /// row exists.
        /// </summary>
        private void AddNetworkPrinterViewModel()
        {
            NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceAccessRule deviceAccessRule = _settings.Value.GetDeviceAccessRule(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.eDtPrinterVirtual);
            var accessRuleViewModel = new DeviceTypeViewModel(deviceAccessRule.DeviceType, deviceAccessRule.Verdict);
            DeviceTypeViewModel printer = _devices.SingleOrDefault(d => d.Type == NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.eDtPrinter);
            int printerIndex = _devices.IndexOf(printer);
            _devices.Insert(printerIndex + 1, accessRuleViewModel);
        }
    }
}
