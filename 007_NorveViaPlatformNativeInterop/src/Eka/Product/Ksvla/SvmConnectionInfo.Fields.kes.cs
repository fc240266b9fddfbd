// The SVM connection record's field that its Equals compares and its file does not declare, and the
// native optional-text reads its Address property calls. The layout is inferred from the file, not
// known: the optional address (40 bytes, as the other records' optional texts) at 0, then the flag.
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    public partial class SvmConnectionInfo
    {
        public bool IsLocalServer => F.Flag(this, 40);
    }

    /// <summary>
    /// The native optional text reads that SvmConnectionInfo names; they go through the interop's
    /// optional text entry points, as NativeTypes does for the generated wrappers.
    /// </summary>
    internal static unsafe class Native
    {
        internal static bool IsNativeOptionalEmpty(NativeLayouts.Record102* optional) =>
            Module1.IsOptionalEmpty((eka.optional_string*)optional);

        internal static eka.types.string_t* GetNativeOptionalString(NativeLayouts.Record102* optional) =>
            Module1.GetOptionalValue((eka.optional_string*)optional);

        internal static char* ReadNativeChars(eka.types.string_t* text) =>
            Module1.GetStringChars(text);
    }
}
