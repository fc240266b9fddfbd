using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    // Conversions that the licensing facade wrappers (KeyInfo.cs) call.
    internal static class MarshallingHelper
    {
        // A datetime_t holds Unix seconds, as the sibling wrappers read it through Module1.FromUnixSeconds.
        internal static DateTime ConvertToDateTime2(datetime_t time) => Module1.FromUnixSeconds(time);
    }
}
