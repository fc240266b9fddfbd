/*
 * Extension checks over ResultCode that classify a native result as cancelled, succeeded or
 * failed.
 */
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.Services.Extensions
{
    public static class ResultCodeExtensions
    {
        public static bool IsCancelled(this ResultCode result)
        {
            return result == ResultCode.eOperationCanceled;
        }

        public static bool IsSucceeded(this ResultCode result)
        {
            // sFalse counts as success as well, so IsFailed is true for every other code,
            // cancellation included.
            return result == ResultCode.sOk || result == ResultCode.sFalse;
        }

        public static bool IsFailed(this ResultCode result)
        {
            return !result.IsSucceeded();
        }
    }
}
