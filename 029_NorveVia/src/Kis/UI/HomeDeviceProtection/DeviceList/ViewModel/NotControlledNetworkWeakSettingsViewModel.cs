/*
 * Sealed form of the not-controlled base with no members of its own, so it reports zero weak
 * settings and the AllOk state.
 */
namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;

    public sealed class NotControlledNetworkWeakSettingsViewModel : BaseNotControlledNetworkWeakSettingsViewModel
    {
        public NotControlledNetworkWeakSettingsViewModel(NetworkConnectionState networkConnectionState) : base(networkConnectionState)
        {
        }
    }
}
