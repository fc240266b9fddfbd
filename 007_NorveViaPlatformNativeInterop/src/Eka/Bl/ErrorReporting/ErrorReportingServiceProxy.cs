/*
 * Implements IErrorReportingService over a native eka object and service locator kept by
 * BaseProxy. All eight members throw the exception from NativeObjectCall.Absent() before touching
 * any argument. So no dump check, send, save, marking, removal or compression takes place, and no
 * ResultCode, bool or ICancellable is produced.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting
{
	// Bl/ErrorReporting : ErrorReportingService

	internal unsafe class ErrorReportingServiceProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IErrorReportingService
	{
		/// <summary>
		/// Passes both native pointers unchanged to BaseProxy; this class keeps no state of its
		/// own.
		/// </summary>
		internal ErrorReportingServiceProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
		{
		}
        /// <summary>
        /// Although the return type is ResultCode, failure shows up here as an exception rather
        /// than as an error code.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IErrorReportingService.CheckNewDumpsForDumpServer(global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IReportingFilesCollectionObserver @reportingFilesCollectionObserver) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IErrorReportingService.GetNewDumpsForSupport(global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IReportingFilesCollectionObserver @reportingFilesCollectionObserver) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Both send methods throw synchronously, so sendFilesCallback is never called and there is
        /// no operation to cancel.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IErrorReportingService.SendFilesToDumpServer(global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.ISendFilesCallback @sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IErrorReportingService.SendFilesToSupport(global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.ISendFilesCallback @sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSupportSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IErrorReportingService.SaveReportToFile(global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.ISendFilesCallback @sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingSettings @settings, string @reportsFileName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IErrorReportingService.MarkDumpsAndTracesShown() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IErrorReportingService.RemoveAllStoredSupportInfo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// archiveFileFullPath is passed by ref, but the throw comes before any assignment, so the
        /// caller's variable keeps the value it had before the call.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IErrorReportingService.CompressAllTraces(global::System.DateTime @thresholdForBsodFiles, global::System.Collections.Generic.IList<string> @additionalFilesPaths, ref string @archiveFileFullPath) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
