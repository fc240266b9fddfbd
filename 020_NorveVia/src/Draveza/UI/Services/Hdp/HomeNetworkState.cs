/*
 * Home network conditions, implicitly numbered from Disconnected as 0 to DeviceSearch as 6.
 */
namespace NorveVia.Kis.UI.Services.Hdp
{
    public enum HomeNetworkState
    {
        Disconnected,
        Connected,
        LocationServicesIsOff,
        NoInternet,
        NoDeviceConnected,
        NewDevice,
        DeviceSearch
    }
}
