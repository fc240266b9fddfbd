/*
 * Presents a native object as IErrorReportingService through BaseProxy, passing its pointer and
 * service locator unchanged to the base constructor. The eight members cover checking and fetching
 * dumps, sending files to a dump server or to support, saving a report, marking dumps shown,
 * removing stored support info and compressing traces. Each body throws the exception that
 * NativeObjectCall.Absent() returns. Out cancelators stay unassigned, ref arguments keep the
 * caller's value, and observers or callbacks are never invoked.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting {
    using NativeLayouts;
    using NativeLayouts.ProductPlatform.ErrorReporting;

  internal class ErrorReportingServiceProxy : BaseProxy, IErrorReportingService
  {
    internal unsafe ErrorReportingServiceProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// The observer is never called, so a caller waiting on it for collected files gets only
        /// the exception and no notification.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IErrorReportingService.CheckNewDumpsForDumpServer(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver @reportingFilesCollectionObserver) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IErrorReportingService.GetNewDumpsForSupport(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver @reportingFilesCollectionObserver) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IErrorReportingService.SendFilesToDumpServer(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback @sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The throw leaves the out cancelator unset, and no ResultCode reaches the caller.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IErrorReportingService.SendFilesToSupport(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback @sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSupportSettings @settings, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancelator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// reportsFileName is not read, so a null, empty or existing name makes no difference to
        /// the throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IErrorReportingService.SaveReportToFile(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback @sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSettings @settings, string @reportsFileName, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancelator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IErrorReportingService.MarkDumpsAndTracesShown() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Every uint type value, from 0 upward, produces the same exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IErrorReportingService.RemoveStoredSupportInfo(uint @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// archiveFileFullPath is passed by ref but keeps the caller's value. thresholdForBsodFiles
        /// and additionalFilesPaths are not read, so an empty list or a DateTime.MinValue threshold
        /// changes nothing.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IErrorReportingService.CompressAllTraces(global::System.DateTime @thresholdForBsodFiles, global::System.Collections.Generic.IList<string> @additionalFilesPaths, ref string @archiveFileFullPath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
