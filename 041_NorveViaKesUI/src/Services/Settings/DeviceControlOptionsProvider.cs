/*
 * Reports a fixed option set in which only the flag for resending already-connected devices after
 * subscription is set.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl;


namespace NorveVia.Kes.UI.Services.Settings;

/// <inheritdoc />
internal sealed class DeviceControlOptionsProvider : IDeviceControlOptionsProvider
{
    /// <inheritdoc />
    public DeviceControlOptions GetOptions()
    {
        return DeviceControlOptions.ServiceSendsConnectedEverDevicesAfterSubscription;
    }
}
