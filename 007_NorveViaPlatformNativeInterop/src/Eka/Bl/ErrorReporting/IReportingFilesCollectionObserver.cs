/*
 * Receives groups of report files from the error reporting services, with each group tagged by its
 * ErrorReportType. The same observer type is passed to the dump, support and beta feedback
 * collection methods.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting;
using NorveVia.Platform.NativeInterop.Eka.ErrorReporting;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting
{
    [Interface(Id = 0x67434918U)]
    public interface IReportingFilesCollectionObserver : IUnknownInterface
    {
        /// <summary>
        /// The file list is a managed IList built from native data, and the bool result is
        /// marshalled as one byte.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool OnReportingFilesCollected(ErrorReportType reportType, IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ReportFile> fileList);
    }
}
