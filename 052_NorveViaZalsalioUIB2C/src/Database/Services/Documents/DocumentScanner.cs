/*
 * Lets the user pick a folder, then on a background task collects every file below it whose
 * extension is in the scannable set. Those files are handed one by one to a categorizer, and the
 * categorized results are published as FoundDocument rows. Control runs from TryScan to Scan on a
 * worker thread, which walks the folder tree, raises ScanCompleted with the file count and passes
 * the queue to ProcessFoundDocuments. A continuation on the UI thread then stores the results and
 * clears IsBusy. The _stopped flag is shared across these threads and checked at each folder,
 * before categorizing and before each document; Cancel and Dispose only set it.
 */
namespace NorveVia.Zalsalio.UI.B2C.Database.Services.Documents
{
    using NorveVia.Zalsalio.UI.Navigation;
    using NorveVia.UI.Core.LongNameIO;
    using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
    using NorveVia.Zalsalio.UI.Common;
    using NorveVia.Zalsalio.UI.Common.Helpers;
    using NorveVia.Zalsalio.UI.Database.Services.Documents;
    using NorveVia.Zalsalio.UI.Database.ViewModel.Documents;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Collections.ObjectModel;
    using NorveVia.Zalsalio.UI;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Executing;

    public class DocumentScanner : IDocumentScanner, IDisposable
    {
        /// <summary>
        /// After a detection run this property points to a new List, so code holding the previous
        /// instance does not see the new results. Clear empties whichever instance is current.
        /// </summary>
        public ICollection<FoundDocument> FoundDocuments { get; private set; } = new Collection<FoundDocument>();

        public HashSet<string> ScannableExtensions => DocumentProcessorOperations.ScannableExtensions;

        public bool IsBusy
        {
            get => _isBusy;

            private set
            {
                // Progress events fire only on a real change; setting false while already false
                // raises nothing.
                if (_isBusy != value)
                {
                    _isBusy = value;
                    RaiseProgressEvent();
                }
            }
        }

        public event Action ScanStarted;

        public event Action<int> ScanCompleted;

        public event Action<int> NextDocumentDetectStarted;

        public event Action DetectCompleted;

        public DocumentScanner(
            IFileSystemDialogViewLauncher fileSystemDialogViewLauncher,
            IDocumentFileInfoFactory documentFileInfoFactory,
            IDocumentCategorizer documentCategorizer)
        {
            _fileSystemDialogViewLauncher = Guard.EnsureArgumentIsNotNull(fileSystemDialogViewLauncher, nameof(fileSystemDialogViewLauncher));
            _documentFileInfoFactory = Guard.EnsureArgumentIsNotNull(documentFileInfoFactory, nameof(documentFileInfoFactory));
            _documentCategorizer = Guard.EnsureArgumentIsNotNull(documentCategorizer, nameof(documentCategorizer));
        }

        public void Clear()
        {
            FoundDocuments.Clear();
        }

        public bool TryScan()
        {
            Trace.TraceInformation("Scan documents");

            // Resets a flag left by an earlier Cancel, so a new scan is not aborted at once.
            _stopped = false;
            FoundDocuments.Clear();

            string filesDestination = _fileSystemDialogViewLauncher.ShowOpenOcrFolder();

            // A closed dialog (null or empty path) returns false with IsBusy unchanged and no
            // events raised.
            if (string.IsNullOrEmpty(filesDestination))
            {
                return false;
            }

            // Setting IsBusy here raises ScanStarted on the calling thread before the worker
            // starts.
            IsBusy = true;

            // The task is not awaited. Failures during the walk are caught inside Scan.
            Task.Factory.StartNew(() => Scan(filesDestination));

            return true;
        }

        public void Cancel()
        {
            Trace.TraceInformation("Scan canceled");

            // The worker only notices this at its next check of the flag, so work already under
            // way finishes its current step.
            _stopped = true;
        }

        public void Dispose()
        {
            Trace.TraceInformation("Dispose");

            // Has the same effect as Cancel: any running scan stops at its next check.
            _stopped = true;
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get(ZalsalioTraceComponents.DocumentScanner);

        private readonly IFileSystemDialogViewLauncher _fileSystemDialogViewLauncher;
        private readonly IDocumentFileInfoFactory _documentFileInfoFactory;
        private readonly IDocumentCategorizer _documentCategorizer;

        /// <summary>
        /// Compared with the categorizer's DocumentsCategorized count. Once that reaches 3000, any
        /// files still in the queue are never offered.
        /// </summary>
        private const int MaximumDocumentCount = 3000;
        private bool _isBusy;
        private bool _stopped;
        /// <summary>
        /// A subfolder with any of these attributes is skipped together with everything below it.
        /// Archive is not in the set, so folders carrying that common flag are still walked.
        /// </summary>
        private const FileAttributeFlags UnwantedDirectoryAttributes = FileAttributeFlags.FILE_ATTRIBUTE_HIDDEN | FileAttributeFlags.FILE_ATTRIBUTE_SYSTEM | FileAttributeFlags.FILE_ATTRIBUTE_TEMPORARY | FileAttributeFlags.FILE_ATTRIBUTE_OFFLINE | FileAttributeFlags.FILE_ATTRIBUTE_ENCRYPTED;

        /// <summary>
        /// Swapped for the queue built by each scan and drained by EnumerateDocumentFiles.
        /// </summary>
        private Queue<string> _documentFileNames = new Queue<string>();

        private void Scan(string path)
        {
            Trace.TraceInformation($"Scan path: {path}");

            NorveVia.Zalsalio.UI.Common.Helpers.GCHelper.CollectWithFinalizableObjects();

            var dirs = new List<string> { path };
            // Scan (synchronous method)
            Queue<string> files;

            try
            {
                // AddRange forces the lazy walk, so all folder I/O happens inside this try.
                files = ScanDirectory(dirs);
            }
            catch (Exception e)
            {
                Trace.TraceInformation("Documents scan error: " + e);

                // After a walk error, clearing IsBusy still raises DetectCompleted unless the scan
                // was cancelled. Handlers then see the collection TryScan emptied.
                Executers.InUiAsync(() =>
                {
                    IsBusy = false;
                });

                return;
            }

            // Raised on the worker thread with the number of matching files. That number can
            // exceed the final result, because files that can't be processed, or that lie beyond
            // the cap, are dropped later.
            ScanCompleted?.Invoke(files.Count);

            // Detect
            ProcessFoundDocuments(files);
        }

        private Queue<string> ScanDirectory(IEnumerable<string> directoryPaths)
        {
            List<string> files = new List<string>();
            foreach (string path in directoryPaths)
            {
                IEnumerable<string> found = EnumerateFiles(path, "*.*", SearchOption.AllDirectories)
                    .Where(s =>
                    {
                        string extension = LongPathFile.GetFileExtentionUnchecked(s, true);
                        // Files with no extension are never collected.
                        if (string.IsNullOrEmpty(extension))
                        {
                            return false;
                        }

                        // The extension is lowercased before the lookup in the scannable set.
                        return ScannableExtensions.Contains(extension.ToLower());
                    });
                files.AddRange(found);
            }

            var documentFilesQueue = new Queue<string>(files);
            return documentFilesQueue;
        }

        /// <summary>
        /// Builds a deferred sequence: first the files of every subfolder that passes
        /// CheckDirectoryAttributes, walked recursively, then this folder's own files. The
        /// recursive call for each subfolder, and its cancel check, runs only when enumeration
        /// reaches it.
        /// </summary>
        private IEnumerable<string> EnumerateFiles(string path, string searchPattern, SearchOption searchOpt)
        {
            try
            {
                IEnumerable<string> result = Enumerable.Empty<string>();

                // A cancel makes this folder and everything below it yield nothing. Files already
                // gathered are kept, and ProcessFoundDocuments then sees the flag.
                if (_stopped)
                {
                    Trace.TraceInformation("Canceled EnumerateFiles");
                    return result;
                }

                if (searchOpt == SearchOption.AllDirectories)
                    result = LongPathDirectory.EnumerateDirectories(path)
                        .Where(CheckDirectoryAttributes)
                        .SelectMany(x => EnumerateFiles(x, searchPattern, SearchOption.AllDirectories));

                return result.Concat(LongPathDirectory.EnumerateFiles(path, searchPattern));
            }
            catch (UnauthorizedAccessException)
            {
                // An access-denied folder contributes nothing instead of failing the whole scan.
                return Enumerable.Empty<string>();
            }
        }

        private static bool CheckDirectoryAttributes(string path)
        {
            try
            {
                var normalizedPath = LongPath.Normalize(path);
                // A nonzero result means the attributes could not be read, and the folder is
                // skipped.
                if (LongPathFile.TryGetFileAttributes(normalizedPath, out var fileAttribute) != 0)
                {
                    return false;
                }

                // For example, a folder flagged only Archive passes, while one flagged Hidden and
                // Archive is dropped.
                return ((fileAttribute & UnwantedDirectoryAttributes) == 0);
            }
            catch (Exception)
            {
                Trace.TraceInformation($"Can't get attributes for path {path}");
                // Any exception while reading attributes also excludes the folder.
                return false;
            }
        }

        private void ProcessFoundDocuments(Queue<string> documentFileNames)
        {
            // A cancel during the walk clears IsBusy and raises neither DetectCompleted nor a
            // result list.
            if (_stopped)
            {
                Trace.TraceInformation("Canceled ProcessFoundDocuments");
                Executers.InUiAsync(() =>
                {
                    IsBusy = false;
                });
                return;
            }

            Trace.TraceInformation($"{documentFileNames.Count} documents have been found");
            // The iterator reads this field rather than the parameter, so the queue has to be
            // stored before the categorizer starts pulling.
            _documentFileNames = documentFileNames;

            // The categorizer receives a lazy enumerator. Each file is looked up only as the
            // categorizer advances, which is how the cap and the cancel checks take effect.
            var documentProcessingIteratorTask = _documentCategorizer.SetCategory(this.EnumerateDocumentFiles());

            // Marshals to the UI thread, so FoundDocuments and IsBusy are changed there and
            // DetectCompleted is raised there.
            documentProcessingIteratorTask.ContinueWith(task =>
            {
                // A failed or cancelled task only clears IsBusy, since task.Result would throw.
                Executers.InUiAsync(() =>
                {
                    if (task.IsFaulted || task.IsCanceled)
                    {
                        Trace.TraceInformation("Documents detect error: " + task.Exception);
                        IsBusy = false;
                        return;
                    }

                    // Wraps each categorized file in a new FoundDocument, unchecked and checkable.
                    FoundDocuments = new List<FoundDocument>(task.Result.CategorizedDocuments.Select(fileInfo => new FoundDocument(fileInfo)));

                    Trace.TraceInformation($"{FoundDocuments.Count} documents have been detected");

                    // Runs after FoundDocuments is assigned, so DetectCompleted handlers read the
                    // new list.
                    IsBusy = false;
                });
            });
        }

        /// <summary>
        /// Runs on whatever thread the categorizer uses to advance it, so the events raised here
        /// may come off the UI thread.
        /// </summary>
        private IEnumerator<DocumentFileInfo> EnumerateDocumentFiles()
        {
            int iterationIndex = 0;
            // Ends when the queue is empty or the categorizer has reached the cap.
            while (_documentFileNames.Count > 0 && _documentCategorizer.DocumentsCategorized < MaximumDocumentCount)
            {
                // Raised before the cancel check and the dequeue, and counts every attempted file,
                // including ones later skipped. The first call passes 0.
                this.NextDocumentDetectStarted?.Invoke(iterationIndex);
                ++iterationIndex;

                // Cancelling tells the categorizer to stop and ends the sequence. Because _stopped
                // is set, clearing IsBusy afterward raises no DetectCompleted.
                if (_stopped)
                {
                    Trace.TraceInformation("Canceled ProcessNextDocumentFile");
                    _documentCategorizer.Cancel();

                    yield break;
                }

                var documentFileName = _documentFileNames.Dequeue();
                DocumentFileInfo documentInfo = _documentFileInfoFactory.GetDocumentInfo(documentFileName);

                // A file that can't be processed is still removed from the queue, but it is only
                // logged and never yielded.
                if (documentInfo.CanProcessFile)
                {
                    Trace.TraceInformation($"Processing file: {Path.GetFileName(documentFileName)}");
                    yield return documentInfo;
                }
                else
                {
                    Trace.TraceInformation($"Document file can't be processed. Filename: {Path.GetFileName(documentFileName)}");
                }
            }
        }

        /// <summary>
        /// A cancelled run ends without any completion event, since DetectCompleted is raised only
        /// when IsBusy turns false and the scan was not stopped.
        /// </summary>
        private void RaiseProgressEvent()
        {
            if (IsBusy)
            {
                ScanStarted?.Invoke();
            }
            else
            {
                if (!_stopped)
                {
                    DetectCompleted?.Invoke();
                }
            }
        }
    }

    /// <summary>
    /// A selectable row for one detected file. It holds the file info and check state that the
    /// selection screen binds to.
    /// </summary>
    public class FoundDocument : BaseViewModel
    {
        private bool _isChecked;
        private bool _canBeChecked = true;

        public FoundDocument(DocumentFileInfo documentFileInfo)
        {
            this.FileInfo = Guard.EnsureArgumentIsNotNull(documentFileInfo, nameof(documentFileInfo));
        }

        public event Action<FoundDocument> IsCheckedChanged;

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                SetProperty(ref _isChecked, value);
                // Raised on every assignment, including one that sets the same value again.
                IsCheckedChanged?.Invoke(this);
            }
        }

        public bool CanBeChecked
        {
            get => _canBeChecked;
            set => SetProperty(ref _canBeChecked, value);
        }

        public DocumentFileInfo FileInfo { get; }
    }
}
