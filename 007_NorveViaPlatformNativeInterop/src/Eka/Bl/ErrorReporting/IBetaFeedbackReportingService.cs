/*
 * Declares a native-backed beta feedback service that collects product artefacts through an
 * observer and then sends or saves them while reporting progress to a send callback.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ErrorReporting;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ErrorReporting
{
    [Interface(Id = 0xA79AF860U)]
    public interface IBetaFeedbackReportingService : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// The collected files reach the caller through the observer, and the bool result crosses
        /// the native boundary as a single byte.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool CollectProductArtefacts(IReportingFilesCollectionObserver reportingFilesCollectionObserver);
        /// <summary>
        /// The returned ICancellable is the handle for the running send operation.
        /// </summary>
        ICancellable SendBetaFeedback(ISendFilesCallback sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingBetaFeedbackSettings feedback);
        ICancellable SaveReportToFile(ISendFilesCallback sendFilesCallback, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ErrorReportingBetaFeedbackSettings feedback, string archiveFileName);
    }
}
