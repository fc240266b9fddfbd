/*
 * Adds a shortcut for reading the Device Control settings from navigation context parameters,
 * looked up by the name of NavigationContextKeys.DeviceControlSettings and typed as a commitable
 * configurable value.
 */
using NorveVia.Kis.UI.Services.Navigation;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Services.Configurable;
using DeviceControlSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

namespace NorveVia.Kes.UI.Services.Navigation
{
    public static class KesRegionContextParametersRetrieverExtensions
    {
        /// <summary>
        /// The key is the enum member's name string, so it has to match the key under which the
        /// parameter was stored.
        /// </summary>
        public static ICommitableConfigurableValue<DeviceControlSettings> ExtractDeviceControlSettings(this RegionContextParametersRetriever parametersRetriever) =>
            parametersRetriever.ExtractParameter<ICommitableConfigurableValue<DeviceControlSettings>>(NavigationContextKeys.DeviceControlSettings.ToString());
    }
}
