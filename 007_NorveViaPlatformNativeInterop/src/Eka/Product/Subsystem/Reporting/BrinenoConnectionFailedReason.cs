/*
 * Connection failure reasons: NetworkError is 0 and DeviceLimitExceeded is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum BrinenoConnectionFailedReason
    {
        NetworkError,

        DeviceLimitExceeded
    }
}
