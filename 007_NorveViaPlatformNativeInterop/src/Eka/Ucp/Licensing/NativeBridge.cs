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

        internal static DateTime? ToNullableDateTime(eka.OptionalDateTime* value) =>
            HasValue(value, 8) ? Module1.FromUnixSeconds(*(ulong*)value) : null;

        // The limitations record is 44 bytes (a number, an optional number, a 32-byte text): its flag follows it.
        internal static bool IsLimitationsEmpty(eka.OptionalCommercialLicenseLimitations* value) => !HasValue(value, 44);

        internal static void* GetLimitationsValue(eka.OptionalCommercialLicenseLimitations* value) => value;

        internal static CommercialLicenseLimitations ToManagedLimitations(void* value) =>
            new CommercialLicenseLimitations(Copy(typeof(CommercialLicenseLimitations), value));

        // The application license record is 84 bytes (its last field, an optional relation, stands at 76).
        internal static bool IsApplicationLicenseInfoEmpty(eka.OptionalUnifiedApplicationLicenseInfo* value) => !HasValue(value, 84);

        internal static void* GetApplicationLicenseInfoValue(eka.OptionalUnifiedApplicationLicenseInfo* value) => value;

        internal static UnifiedApplicationLicenseInfo ToManagedApplicationLicenseInfo(void* value) =>
            new UnifiedApplicationLicenseInfo(Copy(typeof(UnifiedApplicationLicenseInfo), value));

        // A managed copy of the nested record, so the value outlives the record that held it.
        internal static NorveVia.Platform.NativeInterop.Details.IStructHolder Copy(Type wrapper, void* value) =>
            NorveVia.Platform.NativeInterop.Details.NativeEkaStructCopy.Copy(NorveVia.Platform.NativeInterop.Details.NativeStructInfoAttribute.Get(wrapper).Id, value);

        // The repeat record is 8 bytes (a flag, then a number at 4): the optional's flag follows it.
        internal static bool IsRepeatInfoEmpty(eka.OptionalRepeatInfo* value) => !HasValue(value, 8);

        internal static void* GetRepeatInfoValue(eka.OptionalRepeatInfo* value) => value;

        internal static NorveVia.Platform.NativeInterop.Eka.Ucp.RestClient.RepeatInfo ToManagedRepeatInfo(void* value) =>
            new NorveVia.Platform.NativeInterop.Eka.Ucp.RestClient.RepeatInfo(Copy(typeof(NorveVia.Platform.NativeInterop.Eka.Ucp.RestClient.RepeatInfo), value));

        internal static bool HasValue(void* optional, int flagOffset) => ((byte*)optional)[flagOffset] != 0;
    }
}
