using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn;

namespace NorveVia.Platform.NativeInterop.Eka.ErrorReporting
{
    /// <summary>
    /// The type of a report that is sent by the Core.
    /// </summary>
    public enum ErrorReportType : uint
    {
        /// <summary>
        /// For DS.
        /// </summary>
        ProductDumpForDumpServer = 0,

        /// <summary>
        /// For tech support.
        /// </summary>
        DataForSupport = 1,

        /// <summary>
        /// For beta tester information collection.
        /// </summary>
        BetaFeedback = 2
    }
}
