// Helpers that the licensing facade wrappers (KeyInfo.cs) call on native fields.
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    internal static unsafe class marshallers
    {
        // The characters of a native string field, read as the other wrappers read them (Module1.aavj).
        internal static char* string_from_native(global::eka.types.fb* text) => Module1.aavj(text);

        // A native guid is the 16-byte Windows GUID layout, which Guid's byte constructor reads.
        internal static Guid guid_from_native(global::eka.guid_t* guid) => new Guid(new ReadOnlySpan<byte>(guid, 16));
    }

    // Stand-in for the native product: assigning one native record to another runs the record's own
    // copy in the product, which these machines do not have.
    internal static unsafe class structure
    {
        internal static void assign<T>(T* destination, T* source) where T : unmanaged => throw NativeObjectCall.Absent();
    }

    public partial class KeyInfo
    {
        // Fields that KeyInfo.cs's Equals compares and no file declares; offsets fill the gaps the
        // declared fields leave, in the order Equals names them (layout inferred from callers).
        public KeyType Type => (KeyType)ReportFieldsAt(64);
        public ExpirationFunctionalityLevel TicketExpirationFunctionality => (ExpirationFunctionalityLevel)ReportFieldsAt(1116);
        public ExpirationFunctionalityLevel LicenseExpirationFunctionality => (ExpirationFunctionalityLevel)ReportFieldsAt(1120);
        public TicketLicenseState TicketLicenseState => (TicketLicenseState)ReportFieldsAt(1360);

        private uint ReportFieldsAt(int offset) => NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields.U32(this, offset);
    }
}
