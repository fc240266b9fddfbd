/*
 * A status counts as connected when it is Connected or MarkedAsUnhealthy; every other value
 * returns false.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla;
using NorveVia.UI.Framework.Extensions.Objects;

namespace NorveVia.Kes.UI.Services.KSVLA;

public static class ViisConnectionStatusExtension
{
    public static bool IsConnected(this ViisConnectionStatus status) =>
        status.In(
            ViisConnectionStatus.Connected,
            ViisConnectionStatus.MarkedAsUnhealthy);
}
