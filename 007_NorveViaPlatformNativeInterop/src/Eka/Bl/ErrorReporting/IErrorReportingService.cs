/*
 * Declares the native error reporting service that finds new dumps, sends collected files to the
 * dump server or to support, or saves them to a file. It also marks dumps and traces as shown,
 * clears stored support data and compresses traces.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ErrorReporting;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting
{
    [Interface(Id = 0x5D1D87CEU)]
    public interface IErrorReportingService : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// New dumps are reported through the observer, and the outcome comes back as a ResultCode
        /// instead of a bool.
        /// </summary>
        ResultCode CheckNewDumpsForDumpServer(IReportingFilesCollectionObserver reportingFilesCollectionObserver);
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool GetNewDumpsForSupport(IReportingFilesCollectionObserver reportingFilesCollectionObserver);
        /// <summary>
        /// Every send or save method returns an ICancellable for its asynchronous operation and
        /// reports progress through the callback.
        /// </summary>
        ICancellable SendFilesToDumpServer(ISendFilesCallback sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSettings settings);
        ICancellable SendFilesToSupport(ISendFilesCallback sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSupportSettings settings);
        ICancellable SaveReportToFile(ISendFilesCallback sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSettings settings, string reportsFileName);
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool MarkDumpsAndTracesShown();
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool RemoveAllStoredSupportInfo();
        /// <summary>
        /// The archive path is passed by ref, so the callee can replace the caller's string with
        /// the path of the archive it produces.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool CompressAllTraces(DateTime thresholdForBsodFiles, IList<string> additionalFilesPaths, ref string archiveFileFullPath);
    }
}
