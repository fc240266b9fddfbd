/*
 * Shows a preview of one file from a backup. The file is restored into a fresh temporary folder on
 * a long-running task and opened with the shell's default application, while the caller returns at
 * once. The worker waits for the launched process, then a minute, then until the file is no longer
 * in use, and finally deletes the folder. Errors are only logged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Pure.RestoreTool.Services
{
    internal static class FilePreviewLauncher
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Backup);

        public static void OpenFilePreview(IStorage storage, string backupId, string filePath, DateTime snapshot)
        {
            Guard.ArgumentIsNotNull(storage);
            // Arguments are checked on the caller's thread, so bad input throws there rather than
            // being lost inside the task.
            Guard.ArgumentIsNotNullOrEmpty(backupId, "backupId must not be null or empty", nameof(backupId));
            Guard.ArgumentIsNotNullOrEmpty(filePath, "filePath must not be null or empty", nameof(filePath));
            
            Task.Factory.StartNew(() =>
                RestoreFileToTempDirAndLaunchDefaultApp(storage, backupId, filePath, snapshot),
                TaskCreationOptions.LongRunning);
        }

        private static void RestoreFileToTempDirAndLaunchDefaultApp(IStorage storage, string backupId, string filePath, DateTime snapshot)
        {
            // A new GUID folder under the temp path keeps previews of files with the same name
            // apart.
            var tmpPath = LongPath.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
            var fileName = System.IO.Path.GetFileName(filePath);
            // A path ending in a separator has no file name, so the method returns before the
            // folder is created and nothing needs cleaning up.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            var restoredFilePath = LongPath.Combine(tmpPath, fileName);

            _tracer.TraceInformation($"Getting preview of file {filePath} to tmp path {restoredFilePath}");

            try
            {
                Directory.CreateDirectory(tmpPath);

                var error = BackupErrorExtensions.ToBackupError(storage.RestoreFile(
                    backupId,
                    filePath,
                    tmpPath,
                    snapshot
                ));

                if (error != BackupError.Ok)
                {
                    _tracer.TraceError($"Can't restore file {filePath} for preview - {error}");
                    return;
                }

                var process = new Process();
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.FileName = restoredFilePath;
                using (var p = process)
                {
                    // With UseShellExecute, Start returns false when no new process is started,
                    // and then there is nothing to wait for.
                    if (p.Start())
                        p.WaitForExit();
                }

                // WaitForExit only covers the started process. The folder is therefore kept for a
                // fixed minute, then for as long as the file stays in use, checked every ten
                // seconds.
                Thread.Sleep(TimeSpan.FromMinutes(1));

                var waitTime = TimeSpan.FromSeconds(10);
                while (FileSystemSecurity.IsFileInUse(restoredFilePath))
                {
                    _tracer.TraceInformation($"Temporary file for preview \"{restoredFilePath}\" still in use, waiting {waitTime}.");
                    Thread.Sleep(waitTime);
                }
            }
            catch (Exception e)
            {
                _tracer.TraceError($"An error has occurred during show file preview: {e}");
            }
            finally
            {
                // Cleanup runs whether the restore failed, the launch threw or the preview
                // finished. A failed delete is logged and does not escape the task.
                try
                {
                    _tracer.TraceInformation($"Deleting temporary directory for preview \"{tmpPath}\".");
                    Directory.Delete(tmpPath, true);
                }
                catch (Exception e)
                {
                    _tracer.TraceError($"Can't delete temporary dir {tmpPath} for preview {e.Message}");
                }
            }
        }
    }
}
