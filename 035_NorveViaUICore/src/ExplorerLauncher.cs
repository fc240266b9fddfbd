/*
 * Opens Windows Explorer at a file, folder or drive root by building explorer.exe arguments and
 * starting the process on its own STA thread, so callers return at once. File paths lose a
 * trailing alternate-stream suffix, and overlong folder paths are cut back at separators before
 * use. A failure to start Explorer is traced and swallowed, never thrown to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core
{

	public class ExplorerLauncher : IExplorerLauncher
	{
		public void OpenWithFocusOnFile(string filePath)
		{
			Guard.ArgumentIsNotNullOrWhiteSpace(filePath, "filePath must not be null or white space", nameof(filePath));
			// "/select," makes Explorer open the parent folder with the item highlighted.
			OpenWithArgumentsAsync($"/select,\"{CleanupFileStream(filePath)}\"");
		}

		public void OpenWithFocusOnDirectory(string directoryPath)
		{
			Guard.ArgumentIsNotNullOrWhiteSpace(directoryPath, "directoryPath must not be null or white space", nameof(directoryPath));
			OpenWithArgumentsAsync($"/select,\"{directoryPath}\"");
		}

		public void OpenRootDirectory(char diskLetter)
		{
			// E.g. 'C' becomes "C:\".
			OpenDirectory($@"{diskLetter}:\");
		}

		public void OpenDirectory(string directoryPath)
		{
			Guard.ArgumentIsNotNullOrWhiteSpace(directoryPath, "directoryPath must not be null or white space", nameof(directoryPath));
			directoryPath = CutToLongPathByFolders(directoryPath);
			OpenWithArgumentsAsync($"\"{directoryPath}\"");
		}

		private static string CutToLongPathByFolders(string path)
		{
			const int maxLength = 259; // MAX_PATH

			if (path.Length <= maxLength)
				return path;

			var resultPath = path;
			// Drops trailing segments at the last separator until the path fits; e.g. a
			// 300-character path loses folders from the end until it is 259 characters or shorter.
			while (resultPath.Length > maxLength)
				resultPath = resultPath.Substring(0, FindLastFolderSeparatorIndex(resultPath));

			Tracer.TraceInformation($@"Current path '{path}' too long, cut last directories to '{resultPath}'");
			return resultPath;
		}

		private static void OpenWithArgumentsAsync(string arguments)
		{
			Guard.ArgumentIsNotNullOrWhiteSpace(arguments, "arguments must not be null or white space", nameof(arguments));
			var processStartInfo = new ProcessStartInfo
			{
				FileName = "explorer.exe",
				Arguments = arguments
			};
			Tracer.TraceInformation($@"{processStartInfo.FileName} {processStartInfo.Arguments}");
			StartProcessAsync(processStartInfo);
		}

		private static void StartProcessAsync(ProcessStartInfo processStartInfo)
		{
			var processStartThread = new Thread(() =>
			{
				try
				{
					// The process handle is disposed at once; Explorer is not waited for.
					using (Process.Start(processStartInfo)) { };
				}
				catch (Exception ex)
				{
					ex.TraceExceptionSuppressed($@"Cannot start explorer with arguments {processStartInfo.Arguments}");
				}
			});

			// The apartment must be set before Start; TrySetApartmentState returns false instead
			// of throwing if it cannot be set.
			processStartThread.TrySetApartmentState(ApartmentState.STA);
			processStartThread.Start();
		}

		private static string CleanupFileStream(string filePath)
		{
			var index = FindLastFolderSeparatorIndex(filePath);
			if (index == -1)
				return filePath;
			// The colon is searched only after the last separator, so the drive colon is ignored;
			// e.g. "C:\a\b.txt:Zone" becomes "C:\a\b.txt".
			var streamSeparatorIndex = filePath.IndexOf(':', index);
			if (streamSeparatorIndex == -1)
				return filePath;

			Tracer.TraceInformation($@"Cleanup file stream: original path '{filePath}', cleanup path '{filePath.Remove(streamSeparatorIndex)}'");
			return filePath.Remove(streamSeparatorIndex);
		}

		private static int FindLastFolderSeparatorIndex(string filePath)
		{
			var lastIndexOfBackwardSeparator = filePath.LastIndexOf(Path.DirectorySeparatorChar);
			var lastIndexOfForwardSeparator = filePath.LastIndexOf(Path.AltDirectorySeparatorChar);

			// Whichever separator kind appears later wins; -1 when the path has neither.
			return Math.Max(lastIndexOfBackwardSeparator, lastIndexOfForwardSeparator);
		}

		private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.StartProcess);
	}

}
