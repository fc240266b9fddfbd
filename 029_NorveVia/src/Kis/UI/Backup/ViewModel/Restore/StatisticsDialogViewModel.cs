/*
 * Shows the outcome of a finished restore task in a dialog. It exposes the result code, the
 * restored, total, skipped and failed file counts, and the elapsed time. It also offers commands
 * to open the restore location through the shell and to show the backup report. Statistics are
 * read from the task once in the constructor and never refreshed, while the task result and
 * elapsed time are read from the task on every access.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Properties;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Controls.MessageBox;
using NorveVia.UI.Common.Security;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public sealed class StatisticsDialogViewModel : BaseViewModel
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("Backup");

        public StatisticsDialogViewModel(
            RestoreTask restoreTask, 
            Boolean allowToShowReport,
            IBackupViewNavigator viewLauncher)
        {
            _restoreTask = Guard.EnsureArgumentIsNotNull(restoreTask);
            Guard.ArgumentIsNotNull(viewLauncher);

            ShouldShowReports = allowToShowReport;

            // Read once here; every count property below uses this stored value.
            _statistics = _restoreTask.GetStatistics();

            // The report command can run only if reports were allowed at construction. It opens
            // the report with the empty purchase scenario.
            ShowReportCommand = new DelegateCommand(() => viewLauncher.ShowBackupReport(EmptyPurchaseScenario.Instance),
                                                    () => ShouldShowReports);

            ShowInExplorerCommand = new DelegateCommand(OpenRestorePathInExlorer);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////

        public ICommand ShowInExplorerCommand { get; }

        public ICommand ShowReportCommand { get; }

        ///////////////////////////////////////////////////////////////////////////////////////////////

        public BackupError TaskResult => _restoreTask.LastRunTaskResult.ToBackupError();

        /// <summary>
        /// Failed if the result is not Ok or any file was skipped or had an error. For example, a
        /// result of Ok with 0 skipped and 2 errors still counts as failed.
        /// </summary>
        public Boolean IsFailed => TaskResult != BackupError.Ok || SkippedFilesCount + ErrorsCount > 0;

        public UInt32 RestoredFilesCount => _statistics.FilesProcessed;

        public UInt32 TotalFilesCount => _statistics.TotalFiles;

        public UInt32 SkippedFilesCount => _statistics.SkippedFiles;

        public UInt32 ErrorsCount => _statistics.Errors;

        public TimeSpan ElapsedTime => _restoreTask.ElapsedTime;

        public Boolean ShouldShowReports { get; }

        /// <summary>
        /// The error text appears only for a non-Ok result when reports are not offered, so the
        /// error and the report link never show together.
        /// </summary>
        public Boolean ShouldShowError => TaskResult != BackupError.Ok && !ShouldShowReports;

        ///////////////////////////////////////////////////////////////////////////////////////////////

        private void OpenRestorePathInExlorer()
        {
            var path = _restoreTask.RestorePath;
            // With no restore path, falls back to the directory of the statistics' CurObject.
            if (String.IsNullOrWhiteSpace(path) && !String.IsNullOrWhiteSpace(_statistics.CurObject))
            {
                path = Path.GetDirectoryName(_statistics.CurObject);
            }

            // Path.GetDirectoryName returns null for a root path, so the empty check is repeated
            // after the fallback.
            if (String.IsNullOrWhiteSpace(path))
            {
                _tracer.TraceWarning("OpenRestorePathInExlorer: path is empty");
                return;
            }

            // With shell execute, a folder path is opened by the shell's default handler.
            // Disposing the Process only releases this object; the opened window is unaffected.
            using (var process = new Process
            {
                StartInfo =
                {
                    UseShellExecute = true,
                    FileName = path
                }
            })
            {
                process.Start();
            }
        }

        private readonly RestoreTask _restoreTask;
        private readonly NorveVia.Platform.NativeInterop.Structs.BackupStatistics _statistics;
    }
}
