using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    /// <summary>
    /// Opens the device-control sub-pages (DeviceTypesWindowViewModel hosts them); each call works on
    /// the settings value it is given and answers with the continuation the caller confirms on.
    /// </summary>
    public interface IDeviceTypesNavigation
    {
        INavigationContinuation TrustedWifiNetworksSettings(IConfigurableValue<Settings> settings);

        INavigationContinuation DeviceTypeParameters(IConfigurableValue<Settings> settings, DeviceType deviceType);

        INavigationContinuation RuleAttributeEdit(IConfigurableValue<Settings> settings, RuleAttributeViewModel ruleViewModel, DeviceType deviceType);

        INavigationContinuation PrintAccessEdit(IConfigurableValue<Settings> settings, PrintAccessRuleViewModel ruleViewModel);

        INavigationContinuation PrinterDeviceTypeParameters(IConfigurableValue<Settings> settings, DeviceType deviceType);

        INavigationContinuation SchedulesEdit(IConfigurableValue<Settings> settings, Schedule scheduleToEdit);

        INavigationContinuation EditBluetoothSettings(IConfigurableValue<Settings> settings);
    }
}
