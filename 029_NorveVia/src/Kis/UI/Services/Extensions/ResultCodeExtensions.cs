using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.Services.Extensions
{
    public static class ResultCodeExtensions
    {
        public static bool IsCancelled(this ResultCode result)
        {
            return result == ResultCode.Cancelled;
        }

        public static bool IsSucceeded(this ResultCode result)
        {
            // ResultFalse counts as success.
            return result == ResultCode.Success || result == ResultCode.ResultFalse;
        }

        public static bool IsFailed(this ResultCode result)
        {
            // Cancelled is not a success, so a cancelled result also reads as failed.
            return !result.IsSucceeded();
        }
    }
}
