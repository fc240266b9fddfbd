/*
 * Dialog data for the outcome of a restore task. The task's statistics are read once in the
 * constructor, so the counts stay fixed while the dialog is open, whereas the result and elapsed
 * time are read from the task on each access. The dialog derives whether the restore failed and
 * whether to show an error or a report link. The explorer command opens the restore path, or the
 * folder of the last processed object when no restore path is set.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using BackupError = NorveVia.Pure.RestoreTool.Services.BackupError;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    [UsedImplicitly]
    public sealed class StatisticsDialogViewModel : BaseViewModel
    {
        private readonly RestoreTask _restoreTask;
        private readonly BackupStatistics _statistics;

        public StatisticsDialogViewModel(
            RestoreTask restoreTask,
            bool allowToShowReport,
            IBackupViewLauncher viewLauncher)
            : base(TraceComponents.Backup)
        {
            _restoreTask = restoreTask.EnsureArgumentIsNotNull(nameof(restoreTask));
            viewLauncher.ArgumentIsNotNull(nameof(viewLauncher));

            ShouldShowReports = allowToShowReport;

            // Later changes to the task's statistics do not reach this snapshot.
            _statistics = _restoreTask.GetStatistics();

            // The report command can run only when the constructor allowed reports.
            ShowReportCommand = new DelegateCommand(
                viewLauncher.ShowBackupReport,
                () => ShouldShowReports);

            ShowInExplorerCommand = new NavigateExternalCommand(OpenRestorePathInExlorer);
        }

        public ICommand ShowInExplorerCommand { get; }

        public ICommand ShowReportCommand { get; }

        public BackupError TaskResult => _restoreTask.LastRunTaskResult.ToBackupError();

        /// <summary>
        /// Partial success also counts as failure. For example, an Ok result with 2 skipped files
        /// and 0 errors still makes IsFailed true.
        /// </summary>
        public bool IsFailed => TaskResult != BackupError.Ok ||
                                SkippedFilesCount + ErrorsCount != 0;

        public uint RestoredFilesCount => _statistics.FilesProcessed;

        public uint TotalFilesCount => _statistics.TotalFiles;

        public uint SkippedFilesCount => _statistics.SkippedFiles;

        public uint ErrorsCount => _statistics.Errors;

        public TimeSpan ElapsedTime => _restoreTask.ElapsedTime;

        public bool ShouldShowReports { get; }

        /// <summary>
        /// The error text appears only when the task result is not Ok and no report link is offered
        /// in its place.
        /// </summary>
        public bool ShouldShowError => TaskResult != BackupError.Ok && !ShouldShowReports;

        private void OpenRestorePathInExlorer()
        {
            var fileName = _restoreTask.RestorePath;
            if (string.IsNullOrWhiteSpace(fileName) && !string.IsNullOrWhiteSpace(_statistics.CurObject))
            {
                // `_restoreTask.RestorePath` can be empty; fall back to the directory
                // of the current object from the statistics.
                fileName = Path.GetDirectoryName(_statistics.CurObject);
            }

            // This is reached when both paths are blank. It logs a warning and opens nothing.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                Tracer.TraceWarning("OpenRestorePathInExlorer: path is empty");
                return;
            }
            
            // UseShellExecute makes the shell open the path with its default handler, which for a
            // folder is a file browser window. Disposing the Process object afterwards only
            // releases the handle and leaves the opened window running.
            using (Process process = new Process
            {
                StartInfo = { UseShellExecute = true, FileName = fileName}
            })
            {
                process.Start();
            }
        }
    }
}
