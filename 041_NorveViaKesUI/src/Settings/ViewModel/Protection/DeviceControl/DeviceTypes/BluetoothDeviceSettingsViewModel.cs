/*
 * Edits the Bluetooth access verdict and the HID-devices flag on a shared configurable settings
 * value, and reports the outcome through a navigation confirmation. Each setter writes through
 * Configure, raises its own property change, and then asks the save command to re-query
 * HasChanges. As a result, Save is enabled only while HasChanges is true. Back always cancels, and
 * Save confirms only when there are changes.
 */
using NorveVia.Kes.UI.DeviceControl;
using NorveVia.Kes.UI.DeviceControl.SettingsExtensions;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using DelegateCommand = NorveVia.UI.Framework.Mvvm.DelegateCommand;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    public sealed class BluetoothDeviceSettingsViewModel : BaseViewModel
    {
        private readonly IConfigurableValue<Settings> _settings;
        private readonly INavigationConfirmation _confirmation;
        private readonly DelegateCommand _backCommand;
        private readonly DelegateCommand _saveCommand;

        public BluetoothDeviceSettingsViewModel(IConfigurableValue<Settings> settings, INavigationConfirmation confirmation)
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings, nameof(settings));
            _confirmation = Guard.EnsureArgumentIsNotNull(confirmation, nameof(confirmation));

            _backCommand = new DelegateCommand(GoBack);
            // The can-execute predicate reads HasChanges lazily, so every setter has to call
            // RaiseCanExecuteChanged or the save button keeps a stale enabled state.
            _saveCommand = new DelegateCommand(Save, () => _settings.HasChanges);
        }

        public ICommand BackCommand => _backCommand;

        public ICommand SaveCommand => _saveCommand;

        public Verdict AccessRule
        {
            get => _settings.Value.GetDeviceAccessRule(DeviceType.DEVC_BLUETOOTH).Verdict;
            set
            {
                // There is no equality check: every assignment goes through Configure and raises
                // both notifications, even when the verdict is unchanged.
                _settings.Configure(s => s.GetDeviceAccessRule(DeviceType.DEVC_BLUETOOTH).Verdict = value);
                RaisePropertyChanged(nameof(AccessRule));
                _saveCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsHidDevicesEnabled
        {
            get => _settings.Value.ExtendedBluetoothSettings.AllowHid.Value;
            set
            {
                // AllowHid is a wrapper, and its inner Value is what gets written, so the getter
                // and setter address the same nested field.
                _settings.Configure(s => s.ExtendedBluetoothSettings.AllowHid.Value = value);
                RaisePropertyChanged(nameof(IsHidDevicesEnabled));
                _saveCommand.RaiseCanExecuteChanged();
            }
        }

        private void GoBack() => _confirmation.Cancel();

        private void Save()
        {
            // This rechecks HasChanges, so executing the command while it is disabled still does
            // not confirm an unchanged configuration.
            if (_settings.HasChanges)
                _confirmation.Confirm();
        }
    }
}
