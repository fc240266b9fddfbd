// The native value readers that the 054 Ucp.Licensing records (datatypes.cs, DeanonymizeUser.cs) call as
// ValueConverter: the same readers as NativeBridge, which the 007 copies of those records call, under the
// layout names the 054 records pass (eka.guid_t a GUID, eka.types.ce a wide text, eka.types.cg a text view,
// eka.abm an optional GUID, eka.acm an optional time, eka.ack an optional account relation, eka.iw an
// optional wide text, eka.sf optional limitations, eka.sg an optional application license info). Each
// reader hands on to NativeBridge; the layouts are NativeBridge's (inferred from the records' offsets).
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    internal static unsafe class ValueConverter
    {
        internal static Guid FromNative(eka.guid_t* value) => NativeBridge.ToGuid(value);

        internal static char* FromNative(eka.types.ce* value) => NativeBridge.GetStringChars((eka.types.WideString*)value);

        internal static char* FromNative(eka.types.cg* value) => NativeBridge.GetStringViewChars((eka.types.StringView*)value);

        // An optional GUID: 16 bytes, its has-value flag right after them.
        internal static Guid? FromNative(eka.abm* value) =>
            ((byte*)value)[16] != 0 ? NativeBridge.ToGuid((eka.guid_t*)value) : null;

        internal static DateTime? FromNative(eka.acm* value) => NativeBridge.ToNullableDateTime((eka.OptionalDateTime*)value);

        internal static AccountRelationship? FromNative(eka.ack* value) =>
            NativeBridge.ToNullableAccountRelationship((eka.OptionalAccountRelationship*)value);

        internal static bool IsEmpty(eka.iw* value) => NativeBridge.IsOptionalStringEmpty((eka.OptionalWideString*)value);

        internal static eka.types.ce* GetValue(eka.iw* value) =>
            (eka.types.ce*)NativeBridge.GetOptionalStringValue((eka.OptionalWideString*)value);

        internal static bool IsEmpty(eka.sf* value) => NativeBridge.IsLimitationsEmpty((eka.OptionalCommercialLicenseLimitations*)value);

        internal static eka.sf* GetValue(eka.sf* value) => (eka.sf*)NativeBridge.GetLimitationsValue((eka.OptionalCommercialLicenseLimitations*)value);

        internal static CommercialLicenseLimitations FromNative(eka.sf* value) => NativeBridge.ToManagedLimitations(value);

        internal static bool IsEmpty(eka.sg* value) => NativeBridge.IsApplicationLicenseInfoEmpty((eka.OptionalUnifiedApplicationLicenseInfo*)value);

        internal static eka.sg* GetValue(eka.sg* value) =>
            (eka.sg*)NativeBridge.GetApplicationLicenseInfoValue((eka.OptionalUnifiedApplicationLicenseInfo*)value);

        internal static UnifiedApplicationLicenseInfo FromNative(eka.sg* value) => NativeBridge.ToManagedApplicationLicenseInfo(value);
    }
}
