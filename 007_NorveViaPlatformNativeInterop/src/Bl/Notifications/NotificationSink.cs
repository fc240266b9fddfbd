/*
 * Bit flags for notification delivery: combine with OR; None clears every bit, while All sets
 * every bit.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Bl.Notifications
{
    /// <summary>
    /// Способ получения оповещения
    /// </summary>
    [Flags]
    public enum NotificationSink : uint
    {
        None = 0x0,
        Balloon = 0x2,
        Reports = 0x4,
        Email = 0x8,
        All = 0xFFFFFFFF
    }
}
