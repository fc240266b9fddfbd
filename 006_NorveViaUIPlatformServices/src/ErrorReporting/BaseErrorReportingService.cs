using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.ErrorReporting
{
    /// <summary>
    /// What the error reporting and beta feedback services share: one send at a time through a
    /// single callback (a new send needs ResetIfFinished once the previous one has finished), the
    /// sending context, the list of report files with the user's selection, and cancelling. The
    /// native calls that differ (deleting traces, collecting the files, what a successful send
    /// marks) are the subclasses'.
    /// </summary>
    public abstract class BaseErrorReportingService : IReportItemSelectionService
    {
        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("Support");

        /// <summary>
        /// Subscribers receive a copy of the context, not the live object.
        /// </summary>
        public event Action<SendingContext> SendingContextChanged = _ => { };

        public event Action<IList<TroubleListItem>> ReportFilesChanged = _ => { };

        /// <summary>
        /// Raised with the list item whose selection changed.
        /// </summary>
        public event EventHandler SelectionChanged;

        protected BaseErrorReportingService()
        {
            // Empty rather than null, so the first UpdateReportFiles can search the old list for
            // selections.
            ReportFiles = new TroubleListItem[0];
            Reset();
        }

        public SendingContext SendingContext => _sendingContext.Clone();

        public IList<TroubleListItem> ReportFiles { get; private set; }

        public void RaiseSelectionChanged(TroubleListItem listItem)
        {
            SelectionChanged?.Invoke(listItem, EventArgs.Empty);
        }

        /// <summary>
        /// Disposing the old observer detaches its handler, so a late result of an earlier request
        /// cannot overwrite a newer list.
        /// </summary>
        public void RefreshReportFiles()
        {
            _supportFilesObserver?.Dispose();
            _supportFilesObserver = new ReportingFilesCollectionObserver();
            _supportFilesObserver.FilesCollectionChanged += UpdateReportFiles;
            RefreshReportFilesInternal();
        }

        /// <summary>
        /// Refused while a send is running: the callback still receives its progress and completion.
        /// </summary>
        public void ResetIfFinished()
        {
            if (!_sendFilesCallback.SendingState.IsFinished())
            {
                Tracer.TraceInformation($"{GetType().Name}: Reset called when callback is not finished, state={_sendFilesCallback.SendingState}");
                return;
            }

            Tracer.TraceInformation($"{GetType().Name}.{nameof(ResetIfFinished)}: reset requested");
            Reset();
        }

        /// <summary>
        /// The flag is set first, so a send started afterwards cancels at once.
        /// </summary>
        public void Cancel()
        {
            _shouldCancel = true;
            Tracer.TraceInformation($"{GetType().Name}: Cancel requested");
            if (_cancellable is not null && !_sendFilesCallback.SendingState.IsFinished())
            {
                Tracer.TraceInformation($"{GetType().Name}: Cancelling");
                // Runs on a worker thread so the caller does not wait while the cancel is processed.
                Task.Factory.StartNew(() => _cancellable.Cancel());
                return;
            }

            Tracer.TraceInformation($"{GetType().Name}: Cannot cancel, state={_sendFilesCallback.SendingState}");
        }

        public bool DeleteTraces()
        {
            Tracer.TraceInformation($"{GetType().Name}: Deleting traces");
            return DeleteTracesInternal();
        }

        protected abstract bool DeleteTracesInternal();

        /// <summary>
        /// Asks the native service for the files; they arrive through _supportFilesObserver.
        /// </summary>
        protected abstract void RefreshReportFilesInternal();

        /// <summary>
        /// Runs when a send has delivered the report and the logs.
        /// </summary>
        protected virtual void OnSendCompletedSuccess()
        {
        }

        /// <summary>
        /// Items are matched by file path, so the user's selection survives a refresh for the files
        /// still there; new files start selected.
        /// </summary>
        protected void UpdateReportFiles(IList<ReportFile> newFiles)
        {
            Tracer.TraceInformation($"{GetType().Name}.{nameof(UpdateReportFiles)}, count={newFiles.Count}");

            var oldItems = ReportFiles;
            ReportFiles = newFiles.Select(f =>
            {
                var item = new TroubleListItem(f, this);
                var oldItem = oldItems.FirstOrDefault(o => o.File.Path.Equals(f.Path));
                if (oldItem is not null)
                {
                    item.Selected = oldItem.Selected;
                }

                return item;
            }).ToList();
            ReportFilesChanged(ReportFiles);
        }

        private void Reset()
        {
            _sendFilesCallback?.Dispose();

            _shouldCancel = false;
            _cancellable = null;
            _sendFilesCallback = new SendFilesCallback();
            _sendingContext = new SendingContext();
            _sendFilesCallback.SendCompleted += OnSendCompleted;
            _sendFilesCallback.SendProgress += OnSendProgress;
            _sendFilesCallback.SendStateChanged += OnSendStateChanged;
            Tracer.TraceInformation($"{GetType().Name}.{nameof(ResetIfFinished)}: reset done");
            // Listeners get a fresh context: no reason, progress or result.
            SendingContextChanged(SendingContext);
        }

        private void OnSendCompleted(SendingReportError error)
        {
            Tracer.TraceInformation($"{GetType().Name}.{nameof(OnSendCompleted)}: error={error}");

            // Only a full successful send counts, so failed or cancelled ones are offered again.
            if (error == SendingReportError.Successful)
            {
                OnSendCompletedSuccess();
            }

            _sendingContext.Result = error;
            SendingContextChanged(SendingContext);
        }

        private void OnSendProgress(double progress)
        {
            _sendingContext.Progress = progress;
            SendingContextChanged(SendingContext);
        }

        private void OnSendStateChanged(SendingReportState state)
        {
            Tracer.TraceInformation($"{GetType().Name}.{nameof(OnSendStateChanged)}: state={state}");

            _sendingContext.SendingState = state;
            SendingContextChanged(SendingContext);
        }

        protected SendFilesCallback _sendFilesCallback;
        protected ICancellable _cancellable;
        protected ReportingFilesCollectionObserver _supportFilesObserver;
        protected ReportingFilesCollectionObserver _newDumpsObserver;
        protected bool _shouldCancel;
        protected SendingContext _sendingContext;
    }
}
