/*
 * Declares the error-reporting service and its two callback contracts. The dump-checking methods
 * hand file lists to an IReportingFilesCollectionObserver, tagged with an ErrorReportType. The
 * send and save methods report progress, SendingReportState changes and a final SendingReportError
 * to an ISendFilesCallback. Sending and saving also hand back an ICancellable, so the caller can
 * stop the operation.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 767492057u)]
    public interface IErrorReportingService: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        ResultCode CheckNewDumpsForDumpServer(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver reportingFilesCollectionObserver);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetNewDumpsForSupport(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver reportingFilesCollectionObserver);
        /// <summary>
        /// The ICancellable comes back in two ways. SendFilesToDumpServer returns it directly,
        /// while SendFilesToSupport and SaveReportToFile return a ResultCode and deliver it through
        /// an out parameter.
        /// </summary>
        NorveVia.Platform.NativeInterop.Eka.ICancellable SendFilesToDumpServer(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback sendFilesCallback, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSettings settings);
        ResultCode SendFilesToSupport(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback sendFilesCallback, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSupportSettings settings, out NorveVia.Platform.NativeInterop.Eka.ICancellable cancelator);
        ResultCode SaveReportToFile(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback sendFilesCallback, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSettings settings, System.String reportsFileName, out NorveVia.Platform.NativeInterop.Eka.ICancellable cancelator);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool MarkDumpsAndTracesShown();
        /// <summary>
        /// type is a plain UInt32 rather than one of the enums in this namespace, so no named value
        /// limits it at compile time.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool RemoveStoredSupportInfo(System.UInt32 type);
        /// <summary>
        /// archiveFileFullPath is passed by ref: it carries a value in, and the callee can hand a
        /// different path back through it.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool CompressAllTraces(DateTime thresholdForBsodFiles, IList<string> additionalFilesPaths, ref string archiveFileFullPath);
    }
    /// <summary>
    /// Unlike the service, this interface and ISendFilesCallback do not extend IDisposable, so
    /// implementers have no Dispose to write for them.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1953067653u)]
    public interface IReportingFilesCollectionObserver: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnReportingFilesCollected(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportType reportType, System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ReportFile> fileList);
    }
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3029982160u)]
    public interface ISendFilesCallback: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnSendCompleted(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.SendingReportError sendError);
        /// <summary>
        /// totalPercent is unsigned, so it cannot go below zero.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnSendProgress(System.UInt32 totalPercent);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnSendStateChanged(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.SendingReportState state);
    }
}
