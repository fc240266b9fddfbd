/*
 * Supplies the current device control option flags.
 */
namespace NorveVia.Kes.UI.Services.Settings
{
    public interface IDeviceControlOptionsProvider
    {
        DeviceControlOptions GetOptions();
    }
}
