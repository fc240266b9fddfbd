/*
 * Sends beta-feedback reports, or saves them to a file, through the native beta feedback service.
 * It also supplies the delete and refresh hooks of the inherited error-reporting base class. Both
 * public entry points follow the same steps: they build one ErrorReportingBetaFeedbackSettings
 * from the caller's feedback, check that the inherited send callback can start, record the reason
 * in the inherited sending context, and keep the returned handle in the inherited _cancellable
 * field. Trace removal goes through the general error-reporting service, while artefact collection
 * goes through the beta service.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Contracts;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Core.Enums.Support;
using NorveVia.UI.Framework.Eka.Extensions;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.ErrorReporting
{
    public sealed class BetaFeedbackReportingService : BaseErrorReportingService
    {
        /// <summary>
        /// Native beta feedback service, which performs the send, the save to file and the artefact
        /// collection.
        /// </summary>
        private readonly IBetaFeedbackReportingService _betaService;
        /// <summary>
        /// General error-reporting service, used here only to remove stored support information.
        /// </summary>
        private readonly IErrorReportingService _service;

        public BetaFeedbackReportingService(IBetaFeedbackReportingService betaService, IErrorReportingService service)
        {
            Guard.ArgumentIsNotNull(betaService, null, "betaService");
            Guard.ArgumentIsNotNull(service, null, "service");
            _betaService = betaService;
            _service = service;
        }

        public void SendBetaFeedback(IEnumerable<ReportFile> files, bool shouldSendSystemInfo, BetaFeedbackData feedback)
        {
            Guard.ArgumentIsNotNull(files, null, "files");
            Guard.ArgumentIsNotNull(files, null, "files");
            Guard.ArgumentIsNotNull(feedback, null, "feedback");
            ErrorReportingBetaFeedbackSettings errorReportingBetaFeedbackSettings = new ErrorReportingBetaFeedbackSettings
            {
                ErrorReportType = ErrorReportType.BetaFeedback,
                ShouldSendSystemInfo = shouldSendSystemInfo,
                ProblemTitle = feedback.ProblemTitle,
                ProblemType = feedback.ProblemType,
                ProblemDescription = feedback.ProblemDescription
            };
            // The files are copied into the settings before the state check. If the callback
            // cannot start, the settings just built are dropped, nothing is sent, and the call
            // only logs a warning.
            errorReportingBetaFeedbackSettings.ReportFiles.AddRange(files);
            if (!_sendFilesCallback.SendingState.CanStart())
            {
                Tracer.TraceWarning($"SendBetaFeedback: SendFilesCallback must be used only once, state={_sendFilesCallback.SendingState}");
                return;
            }
            // Marks this operation as a send to support in the shared context; SaveToFile below
            // records Save instead.
            _sendingContext.Reason = SendingReportReason.SendToSupport;
            Tracer.TraceInformation($"SendBetaFeedback: sending files [{errorReportingBetaFeedbackSettings.ReportFiles.Count()}], problemTitle={feedback.ProblemTitle}, problemType={feedback.ProblemType}");
            _cancellable = _betaService.SendBetaFeedback(_sendFilesCallback, errorReportingBetaFeedbackSettings);
            // If the inherited _shouldCancel flag is already set when the handle comes back,
            // Cancel runs on a thread-pool task through Task.Factory.StartNew, so this method
            // returns without waiting for the cancel.
            if (_shouldCancel)
            {
                Tracer.TraceInformation("SendBetaFeedback: immediate cancel");
                System.Threading.Tasks.Task.Factory.StartNew(() => _cancellable.Cancel());
            }
        }

        /// <summary>
        /// Same flow as SendBetaFeedback, but the target path goes to SaveReportToFile and Save is
        /// recorded as the reason.
        /// </summary>
        public void SaveToFile(IEnumerable<ReportFile> files, bool shouldSendSystemInfo, BetaFeedbackData feedback, string path)
        {
            Guard.IsNotNull(files, "shouldSendSystemInfo", "files");
            Guard.IsNotNull(feedback, "feedback", "feedback");
            Guard.IsNotNull(path, "path", "path");
            ErrorReportingBetaFeedbackSettings errorReportingBetaFeedbackSettings = new ErrorReportingBetaFeedbackSettings
            {
                ErrorReportType = ErrorReportType.BetaFeedback,
                ShouldSendSystemInfo = shouldSendSystemInfo,
                ProblemTitle = feedback.ProblemTitle,
                ProblemType = feedback.ProblemType,
                ProblemDescription = feedback.ProblemDescription
            };
            errorReportingBetaFeedbackSettings.ReportFiles.AddRange(files);
            if (!_sendFilesCallback.SendingState.CanStart())
            {
                Tracer.TraceWarning($"SaveToFile: SendFilesCallback must be used only once, state={_sendFilesCallback.SendingState}");
                return;
            }
            _sendingContext.Reason = SendingReportReason.Save;
            Tracer.TraceInformation($"SaveToFile: sending files, path={path}");
            _cancellable = _betaService.SaveReportToFile(_sendFilesCallback, errorReportingBetaFeedbackSettings, path);
            if (_shouldCancel)
            {
                Tracer.TraceInformation("SaveToFile: immediate cancel");
                System.Threading.Tasks.Task.Factory.StartNew(() => _cancellable.Cancel());
            }
        }

        /// <summary>
        /// Delegates to the general service with a fixed mask value and hands its boolean result
        /// back to the base class.
        /// </summary>
        protected override bool DeleteTracesInternal()
        {
            return _service.RemoveStoredSupportInfo(16383u);
        }

        protected override void RefreshReportFilesInternal()
        {
            Tracer.TraceInformation("BetaFeedbackReportingService.CollectProductArtefacts: getting new dumps for support");
            // The collected artefacts arrive through the inherited _supportFilesObserver rather
            // than as a return value.
            _betaService.CollectProductArtefacts(_supportFilesObserver);
        }
    }
}
