/*
 * Bit-flag targets a notification can go to, from None to All (every bit set), and a component id
 * whose only member is Default.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Bl.Notifications
{
    [Flags]
    public enum NotificationSink : uint
    {
        None     = 0x0,
        Balloon  = 0x2,
        Reports  = 0x4,
        Email    = 0x8,
        All      = 0xFFFFFFFF
    };

    public enum NotificationComponentId : uint
    {
        Default = 0xFFFFFFF0
    };
}
