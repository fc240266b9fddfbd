using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    /// <summary>
    /// Reads the native values that the Ucp.Licensing records hold inline. The layouts are inferred from the
    /// offsets the records read: an optional value stands first and its has-value flag right after it
    /// (4-byte values: flag at 4; 8-byte times: flag at 8; 32-byte texts: flag at 32), a GUID is 16 bytes.
    /// </summary>
    internal static unsafe class NativeBridge
    {
        internal static char* GetStringChars(eka.types.WideString* text) => Module1.GetChars(text);

        // A view holds its characters' address first (inferred), and the native side hands terminated texts.
        internal static char* GetStringViewChars(eka.types.StringView* view) => *(char**)view;

        internal static Guid ToGuid(eka.guid_t* guid) => new Guid(new ReadOnlySpan<byte>(guid, 16));

        internal static uint? ToNullableUInt32(eka.OptionalUInt32* value) =>
            HasValue(value, 4) ? *(uint*)value : null;

        internal static AccountRelationship? ToNullableAccountRelationship(eka.OptionalAccountRelationship* value) =>
            HasValue(value, 4) ? (AccountRelationship)(*(uint*)value) : null;

        internal static bool IsOptionalStringEmpty(eka.OptionalWideString* value) => !HasValue(value, 32);

        internal static eka.types.WideString* GetOptionalStringValue(eka.OptionalWideString* value) => (eka.types.WideString*)value;

        private static bool HasValue(void* optional, int flagOffset) => ((byte*)optional)[flagOffset] != 0;
    }
}
