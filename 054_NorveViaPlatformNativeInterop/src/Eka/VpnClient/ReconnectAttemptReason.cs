/*
 * Lists reasons for a reconnect attempt, numbered 0 to 2. SystemError is 0 and so the default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public enum ReconnectAttemptReason : uint
    {
        SystemError = 0,
        VpnNodeConnectionError = 1,
        InfrastructureRequestError = 2,
    }
}
