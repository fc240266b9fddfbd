/*
 * Fixed settings: interaction is always restricted and code input blocks for 60 seconds.
 */
namespace NorveVia.Kis.UI.AntiTheft.Services
{
    internal sealed class DeviceBlockWindowConfig: IDeviceBlockWindowConfig
    {
        public bool RestrictInteraction => true;
        public int CodeInputBlockTimeInSeconds => 60;
    }
}
