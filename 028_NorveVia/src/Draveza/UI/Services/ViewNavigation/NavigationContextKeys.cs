/*
 * Keys for values carried in a navigation context, numbered implicitly from DeviceControlSettings
 * 0.
 */
namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    public enum NavigationContextKeys
    {
        DeviceControlSettings,
        ApplicationSettings,
        VirtualKeyboardSettings,
        IncompatibleSoftwareCallback,
        IncompatibleSoftwareScenario,
    }
}
