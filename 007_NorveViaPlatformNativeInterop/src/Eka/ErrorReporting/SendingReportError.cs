using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting;
using NorveVia.Platform.NativeInterop.Eka.Ksn;

namespace NorveVia.Platform.NativeInterop.Eka.ErrorReporting
{
    /// <summary>
    /// Res of send.
    /// </summary>
    public enum SendingReportError : uint
    {

        /// <summary>
        /// Unknown error.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Not an error - - the send operation was canceled by the caller.
        /// </summary>
        Canceled = 1,

        /// <summary>
        /// Couldnt get system info from the EPM.
        /// </summary>
        CantGetSystemInformation = 2,

        /// <summary>
        /// Cant create zip collection.
        /// </summary>
        CantCreateZipArchive = 3,

        /// <summary>
        /// Cant send information to FTP.
        /// </summary>
        CantSendInformationToFTP = 4,

        /// <summary>
        /// Cant send information to FTP, the path was not found.
        /// </summary>
        CantSendInformationToFTPPathNotFound = 5,

        /// <summary>
        /// Successfuly sent to the given FTP
        /// </summary>
        Successful = 6
    }
}
