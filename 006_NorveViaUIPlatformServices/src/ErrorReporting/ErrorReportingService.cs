/*
 * Drives the general error-reporting flow, which has two parts: spotting new dumps and prompting
 * the user, then sending collected files to the dump server or to support, or saving them to a
 * file. CheckNewDumps wires a fresh ReportingFilesCollectionObserver to the native service. When
 * that observer reports files, the inherited report file list is updated and the send-troubles
 * view is opened. The send and save paths share one pattern: build settings, check that the
 * inherited send callback can start, record the reason, start the native operation and keep its
 * cancel handle. The OnSendCompletedSuccess override marks dumps and traces as shown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Contracts;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Enums.Support;
using NorveVia.UI.Framework.Eka.Extensions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Support;

namespace NorveVia.UI.Platform.Services.ErrorReporting
{
    public sealed class ErrorReportingService : BaseErrorReportingService
    {
        /// <summary>
        /// Result code compared against what the support send and the save-to-file calls return; on
        /// a match, the sending reason is reset to Unknown.
        /// </summary>
        private const int SecureDesktopPassFailedCode = unchecked((int)0x80000045);

        private readonly IErrorReportingService _service;

        /// <summary>
        /// Factory for the view launcher, invoked on each use rather than once in the constructor.
        /// </summary>
        private readonly Func<ISupportViewLauncher> _viewLauncher;

        public ErrorReportingService(IErrorReportingService service, Func<ISupportViewLauncher> viewLauncher)
        {
            Guard.ArgumentIsNotNull(service, null, "service");
            Guard.ArgumentIsNotNull(viewLauncher, null, "viewLauncher");
            _service = service;
            _viewLauncher = viewLauncher;
        }

        public void CheckNewDumps()
        {
            // Any previous observer is disposed first, which swaps its event for a no-op. A late
            // callback from an earlier check then no longer updates the files or opens the view.
            if (_newDumpsObserver != null)
            {
                _newDumpsObserver.Dispose();
            }
            _newDumpsObserver = new ReportingFilesCollectionObserver();
            _newDumpsObserver.FilesCollectionChanged += UpdateReportFilesAndShowSendTroubles;
            Tracer.TraceInformation("ErrorReportingService: Checking new dumps");
            ResultCode resultCode = _service.CheckNewDumpsForDumpServer(_newDumpsObserver);
            // A non-zero result is only traced. The method neither throws nor reports it to the
            // caller, and the new observer stays subscribed.
            if (resultCode != 0)
            {
                Tracer.TraceError($"ErrorReportingService: Checking new dumps returned error = {resultCode}");
            }
        }

        /// <summary>
        /// The action argument is not used. The request is always answered Decided after a new dump
        /// check starts, and the view opens later from the observer callback, if at all.
        /// </summary>
        public RequestResult HandleShowSendTroublesRequest(AskGuiAction action)
        {
            Tracer.TraceInformation("ErrorReportingService.HandleShowSendTroublesRequest");
            CheckNewDumps();
            return RequestResult.Decided;
        }

        public void MarkDumpsAndTracesShown()
        {
            Tracer.TraceInformation("ErrorReportingService.MarkDumpsAndTracesShown");
            _service.MarkDumpsAndTracesShown();
        }

        public void SendToDumpServer(IEnumerable<ReportFile> files, bool shouldSendSystemInfo, string problemDescription)
        {
            Guard.IsNotNull(files, "files != null", "files");
            ErrorReportingSettings errorReportingSettings = new ErrorReportingSettings
            {
                ErrorReportType = ErrorReportType.ProductDumpForDumpServer,
                ShouldSendSystemInfo = shouldSendSystemInfo,
                ProblemDescription = problemDescription
            };
            errorReportingSettings.ReportFiles.AddRange(files);
            if (!_sendFilesCallback.SendingState.CanStart())
            {
                Tracer.TraceWarning($"SendToDumpServer: SendFilesCallback must be used only once, state={_sendFilesCallback.SendingState}");
                return;
            }
            _sendingContext.Reason = SendingReportReason.SendToDumpServer;
            Tracer.TraceInformation("ErrorReportingService.SendToDumpServer: sending files");
            // Unlike the support and save paths, this native call returns only the cancel handle,
            // with no result code to check.
            _cancellable = _service.SendFilesToDumpServer(_sendFilesCallback, errorReportingSettings);
            if (_shouldCancel)
            {
                Tracer.TraceInformation("ErrorReportingService.SendToDumpServer: immediate cancel");
                Task.Factory.StartNew(() => _cancellable.Cancel());
            }
        }

        public void SendToSupport(IEnumerable<ReportFile> files, bool shouldSendSystemInfo, string srf, string url)
        {
            Guard.IsNotNull(files, "files != null", "files");
            Guard.IsNotNull(srf, "srf != null", "srf");
            Guard.IsNotNull(url, "url != null", "url");
            // Normalises the srf value before it goes into the settings and the trace; for
            // example, " ab12 " becomes "AB12".
            srf = srf.Trim().ToUpperInvariant();
            ErrorReportingSupportSettings errorReportingSupportSettings = new ErrorReportingSupportSettings
            {
                ErrorReportType = ErrorReportType.DataForSupport,
                ShouldSendSystemInfo = shouldSendSystemInfo,
                SrfNumber = srf,
                SupportUploadUrl = url
            };
            errorReportingSupportSettings.ReportFiles.AddRange(files);
            if (!_sendFilesCallback.SendingState.CanStart())
            {
                Tracer.TraceWarning($"SendToSupport: SendFilesCallback must be used only once, state={_sendFilesCallback.SendingState}");
                return;
            }
            _sendingContext.Reason = SendingReportReason.SendToSupport;
            Tracer.TraceInformation($"ErrorReportingService.SendToSupport: sending files, srf={srf}, url={url}");
            // The cancel handle comes back through the out parameter, alongside the result code.
            ResultCode resultCode = _service.SendFilesToSupport(_sendFilesCallback, errorReportingSupportSettings, out _cancellable);
            // Only this one code is handled; any other code leaves the reason as SendToSupport.
            if ((int)resultCode == SecureDesktopPassFailedCode)
            {
                Tracer.TraceInformation("ErrorReportingService.SendToSupport: failed secure desktop pass");
                _sendingContext.Reason = SendingReportReason.Unknown;
            }
            // The immediate-cancel check runs even after the secure desktop code, using whatever
            // handle the out parameter produced.
            if (_shouldCancel)
            {
                Tracer.TraceInformation("ErrorReportingService.SendToSupport: immediate cancel");
                Task.Factory.StartNew(() => _cancellable.Cancel());
            }
        }

        /// <summary>
        /// Same flow as SendToSupport with Save as the reason. The settings carry only the report
        /// type, the system-info flag and the files, and the path goes straight to the native call.
        /// </summary>
        public void SaveToFile(IEnumerable<ReportFile> files, bool shouldSendSystemInfo, string path)
        {
            Guard.IsNotNull(files, "files != null", "files");
            ErrorReportingSettings errorReportingSettings = new ErrorReportingSettings
            {
                ErrorReportType = ErrorReportType.DataForSupport,
                ShouldSendSystemInfo = shouldSendSystemInfo
            };
            errorReportingSettings.ReportFiles.AddRange(files);
            if (!_sendFilesCallback.SendingState.CanStart())
            {
                Tracer.TraceWarning($"SaveToFile: SendFilesCallback must be used only once, state={_sendFilesCallback.SendingState}");
                return;
            }
            _sendingContext.Reason = SendingReportReason.Save;
            Tracer.TraceInformation($"ErrorReportingService.SaveToFile: sending files, path={path}");
            ResultCode resultCode = _service.SaveReportToFile(_sendFilesCallback, errorReportingSettings, path, out _cancellable);
            if ((int)resultCode == SecureDesktopPassFailedCode)
            {
                Tracer.TraceInformation("ErrorReportingService.SaveToFile: failed secure desktop pass");
                _sendingContext.Reason = SendingReportReason.Unknown;
            }
            if (_shouldCancel)
            {
                Tracer.TraceInformation("ErrorReportingService.SaveToFile: immediate cancel");
                Task.Factory.StartNew(() => _cancellable.Cancel());
            }
        }

        /// <summary>
        /// Base-class hook; here it marks dumps and traces as shown through the native service.
        /// </summary>
        protected override void OnSendCompletedSuccess()
        {
            _service.MarkDumpsAndTracesShown();
        }

        /// <summary>
        /// Same removal call and fixed mask value as the beta feedback service.
        /// </summary>
        protected override bool DeleteTracesInternal()
        {
            return _service.RemoveStoredSupportInfo(16383u);
        }

        protected override void RefreshReportFilesInternal()
        {
            // The new dumps arrive through the inherited _supportFilesObserver.
            _service.GetNewDumpsForSupport(_supportFilesObserver);
        }

        /// <summary>
        /// Handler for the observer created in CheckNewDumps. The list is passed to the inherited
        /// UpdateReportFiles before the launcher is resolved through the factory and the view is
        /// opened.
        /// </summary>
        private void UpdateReportFilesAndShowSendTroubles(IList<ReportFile> reportFile)
        {
            Tracer.TraceInformation("ErrorReportingService.UpdateReportFilesAndShowSendTroubles");
            UpdateReportFiles(reportFile);
            _viewLauncher().ShowSendTroubles();
        }
    }
}
