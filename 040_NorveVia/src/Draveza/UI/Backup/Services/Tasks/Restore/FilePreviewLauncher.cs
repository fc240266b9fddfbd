/*
 * Restores one file from a backup snapshot into a new GUID-named temp folder on a background task,
 * opens it with the shell's default handler, and deletes the folder once the file is no longer in
 * use. OpenFilePreview checks its arguments and returns at once, so callers see failures only in
 * the trace.
 */
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Restore
{
	#region Usings

	#endregion

	/// <summary>
	/// Restores file from backup, opens it in the default application and deletes it afterwards
	/// </summary>
	internal static class FilePreviewLauncher
	{
		private static readonly ComponentTracer _tracer = ComponentTracer.Get("Backup");

		/// <summary>
		/// Opens file preview
		/// </summary>
		/// <param name="restoreTask">Backup restore task</param>
		/// <param name="filePath">File to get preview</param>
		/// <param name="snapshot">Snapshot time</param>
		public static void OpenFilePreview(RestoreTask restoreTask, string filePath, DateTime snapshot)
		{
			restoreTask.ArgumentIsNotNull(null, nameof(restoreTask));
			filePath.ArgumentIsNotNullOrEmpty("filePath must not be null or empty", nameof(filePath));

			// LongRunning suits this worker, which blocks on the viewer process, a one-minute
			// sleep and polling.
			Task.Factory.StartNew(() => RestoreFileToTempDirAndLaunchDefaultApp(restoreTask, filePath, snapshot),
								  TaskCreationOptions.LongRunning);
		}

		private static void RestoreFileToTempDirAndLaunchDefaultApp(RestoreTask restoreTask, string filePath, DateTime snapshot)
		{
			var tempDir = LongPath.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			var fileName = Path.GetFileName(filePath);
			// A path ending in a separator has no file name, so the worker returns before creating
			// anything to clean up.
			if (string.IsNullOrEmpty(fileName))
				return;

			var tempFilePath = LongPath.Combine(tempDir, fileName);
			_tracer.TraceInformation($"Getting preview of file {filePath} to tmp path {tempFilePath}");

			try
			{
				Directory.CreateDirectory(tempDir);
				// The file is restored into tempDir and is expected at tempDir plus its own name,
				// which is the path launched below.
				var result = restoreTask.RestoreFile(filePath, tempDir, snapshot);
				if (result != BackupError.Ok)
				{
					_tracer.TraceError($"Can't restore file {filePath} for preview - {result}");
					return;
				}

				using (var process				   = new Process())
				{
					process.StartInfo.UseShellExecute = true;
					process.StartInfo.FileName = tempFilePath;
					// With shell execute, Start returns false when no new process is started, for
					// example when an already running application takes the file, so there is
					// nothing to wait for.
					if (process.Start())
					{
						process.WaitForExit();
					}
				}

				// The fixed wait gives the viewer time to open the file before the in-use checks
				// begin.
				Thread.Sleep(TimeSpan.FromMinutes(1));

				var delayBetweenChecks = TimeSpan.FromSeconds(10);
				while (FileSystemSecurity.IsFileInUse(tempFilePath))
				{
					_tracer.TraceInformation($"Temporary file for preview \"{tempFilePath}\" still in use, waiting {delayBetweenChecks}.");
					Thread.Sleep(delayBetweenChecks);
				}
			}
			catch (Exception ex)
			{
				_tracer.TraceError($"An error has occurred during show file preview: {ex}");
			}
			finally
			{
				try
				{
					_tracer.TraceInformation($"Deleting temporary directory for preview \"{tempDir}\".");
					// The finally block runs on every path after tempDir is set, including a
					// failed restore, and deletes the folder recursively.
					Directory.Delete(tempDir, true);
				}
				catch (Exception ex)
				{
					_tracer.TraceError($"Can't delete temporary dir {tempDir} for preview {ex.Message}");
				}
			}
		}
	}
}
