using System;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    /// <summary>
    /// Reads the native values that the VPN licence records hold inline. The layouts are inferred from the
    /// offsets the records read: a text is 32 bytes, a date is a count of seconds since 1 January 1970 in
    /// 8 bytes, an optional value stands first and its has-value flag right after it (bool: flag at 1;
    /// 4-byte values and enums: flag at 4; dates: flag at 8).
    /// </summary>
    internal static unsafe class NativeConverter
    {
        internal static char* GetChars(void* text) => Module1.GetChars((eka.types.WideString*)text);

        internal static DateTime ToDateTime(byte* value) => Module1.FromUnixSeconds(*(ulong*)value);

        internal static bool? ToNullableBool(byte* value) => HasValue(value, 1) ? *value != 0 : null;

        internal static uint? ToNullableUInt32(byte* value) => HasValue(value, 4) ? *(uint*)value : null;

        internal static DateTime? ToNullableDateTime(byte* value) => HasValue(value, 8) ? ToDateTime(value) : null;

        internal static VpnProvider? ToNullableVpnProvider(byte* value) => HasValue(value, 4) ? (VpnProvider)(*(uint*)value) : null;

        internal static LicenseMode? ToNullableLicenseMode(byte* value) => HasValue(value, 4) ? (LicenseMode)(*(uint*)value) : null;

        internal static TrafficMode? ToNullableTrafficMode(byte* value) => HasValue(value, 4) ? (TrafficMode)(*(uint*)value) : null;

        private static bool HasValue(byte* optional, int flagOffset) => optional[flagOffset] != 0;
    }
}
