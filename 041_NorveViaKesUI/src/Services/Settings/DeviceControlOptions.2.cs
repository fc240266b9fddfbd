/*
 * Bit flags for device control service behaviour; None is 0, and the two flags together give 0x03.
 */
using System;

namespace NorveVia.Kes.UI.Services.Settings
{
    [Flags]
    public enum DeviceControlOptions
    {
        None,
        ServiceSendsConnectedEverDevicesAfterSubscription = 0x01,
        ServiceDevicesCanBeRemoved = 0x02
    }
}
