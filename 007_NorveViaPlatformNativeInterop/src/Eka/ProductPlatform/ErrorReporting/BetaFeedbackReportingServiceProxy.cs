/*
 * Presents a native object as IBetaFeedbackReportingService through BaseProxy. Artefact
 * collection, sending beta feedback and saving a report each throw the exception from
 * NativeObjectCall.Absent(), so observers and callbacks passed in are never called.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting {
    using NativeLayouts;
    using NativeLayouts.ProductPlatform.ErrorReporting;

  internal class BetaFeedbackReportingServiceProxy : BaseProxy, IBetaFeedbackReportingService
  {
    internal unsafe BetaFeedbackReportingServiceProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// The observer is neither stored nor notified, because the throw comes before any use of
        /// it.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IBetaFeedbackReportingService.CollectProductArtefacts(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver @reportingFilesCollectionObserver) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No ICancellable is returned, so the caller gets no handle to cancel a send. The feedback
        /// settings are never read.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IBetaFeedbackReportingService.SendBetaFeedback(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback @sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingBetaFeedbackSettings @feedback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// archiveFileName does not change the outcome, even when it is null or empty. The method
        /// throws before any file is touched.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IBetaFeedbackReportingService.SaveReportToFile(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback @sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingBetaFeedbackSettings @feedback, string @archiveFileName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
