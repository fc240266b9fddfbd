/*
 * Builds the view models for device control pages: the device types list, the parameters and
 * access rules of each type, logging, trusted Wi-Fi networks, schedules, print access and
 * Bluetooth settings. Every method takes the shared device control settings value. Pages that
 * close with confirm or cancel also take an INavigationConfirmation, and pages that can move on to
 * further device type pages also take the device types navigation.
 */
using System.ComponentModel;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Services
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    public interface IDeviceTypesViewModelFactory
    {
        /// <summary>
        /// Only this method receives a committable settings value; every other method takes a plain
        /// IConfigurableValue.
        /// </summary>
        INotifyPropertyChanged CreateDeviceTypesPage(ICommitableConfigurableValue<Settings> settings, IDeviceTypesNavigation navigation);
        INotifyPropertyChanged CreateDeviceTypeParameters(IConfigurableValue<Settings> settings, DeviceType deviceType, INavigationConfirmation confirmation, IDeviceTypesNavigation navigation);
        /// <summary>
        /// This method and CreateLoggingSettings return concrete view model types instead of
        /// INotifyPropertyChanged, so callers can use their members directly.
        /// </summary>
        DeviceTypeAccessRuleViewModel CreateDeviceTypeAccessRule(IConfigurableValue<Settings> settings, DeviceType deviceType, IDeviceTypesNavigation navigation);
        LoggingSettingsViewModel CreateLoggingSettings(IConfigurableValue<Settings> settings);
        INotifyPropertyChanged CreateTrustedWifiNetworks(IConfigurableValue<Settings> settings, INavigationConfirmation confirmation);
        INotifyPropertyChanged CreateRuleAttributeEdit(IConfigurableValue<Settings> settings, RuleAttributeViewModel ruleViewModel, INavigationConfirmation confirmation, IDeviceTypesNavigation navigation, DeviceType deviceType);
        INotifyPropertyChanged Schedules(IConfigurableValue<Settings> settings, INavigationConfirmation confirmation, Schedule scheduleToEdit);
        INotifyPropertyChanged CreatePrintAccessEdit(IConfigurableValue<Settings> settings, PrintAccessRuleViewModel ruleViewModel, INavigationConfirmation confirmation);
        INotifyPropertyChanged CreatePrinterDeviceTypeParameters(IConfigurableValue<Settings> settings, DeviceType deviceType, INavigationConfirmation confirmation, IDeviceTypesNavigation navigation);
        INotifyPropertyChanged CreateBluetoothSettings(IConfigurableValue<Settings> settings, INavigationConfirmation confirmation);
    }
}
