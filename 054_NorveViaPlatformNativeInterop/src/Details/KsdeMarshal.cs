using System;

// The conversion of the native timestamp that the Ksde request wrappers call: seconds since 1 January
// 1970, as Module1.FromUnixSeconds reads every other native date.
namespace kl_ksde_nativeinterop.Helpers
{
    internal static class Marshal
    {
        internal static DateTime datetime_t2DateTime(datetime_t value) => Module1.FromUnixSeconds(value);
    }
}
