/*
 * Implements IBetaFeedbackReportingService over a native eka object and service locator kept by
 * BaseProxy. None of its three methods reaches native code: each throws the exception from
 * NativeObjectCall.Absent() before reading any argument, so no bool or ICancellable is ever
 * returned.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting
{
	// Bl/ErrorReporting : BetaFeedbackReportingService

	internal unsafe class BetaFeedbackReportingServiceProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IBetaFeedbackReportingService
	{
		/// <summary>
		/// Hands both native pointers unchanged to BaseProxy; this class declares no fields of its
		/// own.
		/// </summary>
		internal BetaFeedbackReportingServiceProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
		{
		}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IBetaFeedbackReportingService.CollectProductArtefacts(global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IReportingFilesCollectionObserver @reportingFilesCollectionObserver) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The throw happens at once on the calling thread, so sendFilesCallback is never invoked
        /// and no send starts that an ICancellable could stop.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IBetaFeedbackReportingService.SendBetaFeedback(global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.ISendFilesCallback @sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingBetaFeedbackSettings @feedback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.IBetaFeedbackReportingService.SaveReportToFile(global::NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting.ISendFilesCallback @sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingBetaFeedbackSettings @feedback, string @archiveFileName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
