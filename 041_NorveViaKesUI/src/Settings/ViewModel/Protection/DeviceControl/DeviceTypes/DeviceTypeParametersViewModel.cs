/*
 * Hosts the parameters page for one device type. It asks the factory for an access-rule child view
 * model and, for removable disks only, a logging-settings child, both built on the same settings
 * value. Commit and Cancel pass their action down to the children first and then finish navigation
 * through the confirmation.
 */
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    public sealed class DeviceTypeParametersViewModel : BaseViewModel
    {
        private readonly INavigationConfirmation _confirmation;
        private readonly DeviceType _deviceType;
        private readonly IConfigurableValue<Settings> _settings;

        public DeviceTypeParametersViewModel(
            IConfigurableValue<Settings> settings,
            DeviceType deviceType,
            INavigationConfirmation confirmation,
            IDeviceTypesNavigation navigation,
            IDeviceTypesViewModelFactory factory)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            Guard.ArgumentIsNotNull(confirmation, nameof(confirmation));
            Guard.ArgumentIsNotNull(navigation, nameof(navigation));

            _confirmation = confirmation;
            _deviceType = deviceType;
            _settings = settings;

            // Logging settings exist only for DEVC_REMOVABLE_DISK; for every other type
            // LoggingSettingsViewModel stays null.
            CanEditLoggingSettings = _deviceType == DeviceType.DEVC_REMOVABLE_DISK;
            DeviceTypeAccessRuleViewModel = factory.CreateDeviceTypeAccessRule(settings, deviceType, navigation);
            if(CanEditLoggingSettings)
                LoggingSettingsViewModel = factory.CreateLoggingSettings(settings);

            CommitCommand = new DelegateCommand(Commit);
            CancelCommand = new DelegateCommand(Cancel);
        }

        public bool CanEditLoggingSettings { get; }

        public DeviceTypeAccessRuleViewModel DeviceTypeAccessRuleViewModel { get; }

        public LoggingSettingsViewModel? LoggingSettingsViewModel { get; }

        public ICommand CommitCommand { get; }

        public ICommand CancelCommand { get; }

        private void Commit()
        {
            // When the access rule cannot confirm, it is cancelled instead, and the page still
            // goes on to confirm. This means an unconfirmable rule never blocks the commit.
            if (DeviceTypeAccessRuleViewModel.CanConfirm)
                DeviceTypeAccessRuleViewModel.Confirm();
            else
                DeviceTypeAccessRuleViewModel.Cancel();

            // The null-conditional call skips this for every device type without logging settings.
            LoggingSettingsViewModel?.Commit();

            // The children are resolved before the confirmation, so their changes are already
            // settled when navigation completes.
            _confirmation.Confirm();
        }

        private void Cancel()
        {
            // Both children are cancelled before the navigation is cancelled.
            DeviceTypeAccessRuleViewModel.Cancel();
            LoggingSettingsViewModel?.Cancel();

            _confirmation.Cancel();
        }
    }
}
