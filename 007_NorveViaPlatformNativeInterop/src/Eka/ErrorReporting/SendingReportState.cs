using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting;
using NorveVia.Platform.NativeInterop.Eka.Ksn;

namespace NorveVia.Platform.NativeInterop.Eka.ErrorReporting
{
    /// <summary>
    /// State of collecting mini dumps.
    /// </summary>
    public enum SendingReportState : uint
    {
        /// <summary>
        /// Done.
        /// </summary>
        Done = 0,

        /// <summary>
        /// Preparing to collect data.
        /// </summary>
        Preparing = 1,

        /// <summary>
        /// Collecting data from system.
        /// </summary>
        CreateSysinfo = 2,

        /// <summary>
        /// Zipping.
        /// </summary>
        MakingZip = 3,

        /// <summary>
        /// Sending to server.
        /// </summary>
        SendingFtp = 4,

        /// <summary>
        /// Error.
        /// </summary>
        Error = 5,

        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 6
    }
}
