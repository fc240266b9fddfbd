using System;


namespace NorveVia.Kes.UI.Services.Settings;

/// <summary>
///     Device control options.
/// </summary>
[Flags]
public enum DeviceControlOptions
{
    /// <summary>
    ///     None options is used.
    /// </summary>
    None = 0,

    /// <summary>
    ///     Device wrappers in service are replaced once per scan.
    /// </summary>
    ServiceDevicesReplacedOncePerScan = 0x1,

    /// <summary>
    ///     Device wrappers in service are replaced once per second.
    /// </summary>
    ServiceDevicesReplacedOncePerSecond = 0x2,

    /// <summary>
    ///     Service devices can be removed.
    /// </summary>
    ServiceDevicesCanBeRemoved = 0x4,

    /// <summary>
    ///     When you subscribe for events about changed device states, the service sends all devices that were already connected and not changed.
    /// </summary>
    ServiceSendsConnectedEverDevicesAfterSubscription = 0x08
}
