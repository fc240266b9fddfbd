/*
 * Sealed form of the not-controlled base with no members of its own, so it reports no weak
 * settings and the AllOk state.
 */
namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;

    public sealed class UnknownStateNetworkWeakSettingsViewModel : BaseNotControlledNetworkWeakSettingsViewModel
    {
        public UnknownStateNetworkWeakSettingsViewModel(NetworkConnectionState networkConnectionState) : base(networkConnectionState)
        {
        }
    }
}
