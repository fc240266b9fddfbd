/*
 * Finds the folder that holds a scanned object and can open it in the Windows shell. An object
 * path is cut at its first '/', and the folder is the parent path of the part before it. The Get
 * method stops there and returns an option. The Open method also checks that the path is valid and
 * rooted and that the folder exists, and it logs an error and returns false at the first check
 * that fails.
 */
using System.Linq;
using NorveVia.UI.Common.Processes;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.Reports
{
	public static class ContainingDirectoryOfScanObject
	{
		public static Option<string> GetContainingDirectoryOfScanObject(string objectPath)
		{
			if (string.IsNullOrWhiteSpace(objectPath))
			{
				return Option.None<string>();
			}

			// Only the segment before the first '/' is used; for example "C:\dir\a.zip/b.exe"
			// gives "C:\dir\a.zip".
			var objectPathParts = objectPath.Split('/');
			if (!objectPathParts.Any() || string.IsNullOrWhiteSpace(objectPathParts[0]))
			{
				return Option.None<string>();
			}

			var objectFullPath = objectPathParts[0];
			var folderPath = LongPath.GetParentPath(objectFullPath);
			if (string.IsNullOrWhiteSpace(folderPath))
			{
				return Option.None<string>();
			}

			return Option.Some(folderPath);
		}

		public static bool OpenContainingDirectoryOfScanObject(IProcessStarter processStarter, string objectPath)
		{
			if (string.IsNullOrWhiteSpace(objectPath))
			{
				Tracer.TraceError("Cant open containing folder. Object path is empty.");
				return false;
			}

			Tracer.TraceInformation($"Trying to open containing folder... ObjectPath = {objectPath}");

			var objectPathParts = objectPath.Split('/');
			if (!objectPathParts.Any() || string.IsNullOrWhiteSpace(objectPathParts[0]))
			{
				Tracer.TraceError("Cant open containing folder. Object path is empty after splitting.");
				return false;
			}

			var objectFullPath = objectPathParts[0];

			// Validity and rootedness are checked before the parent is taken, so a relative or
			// malformed path never reaches the shell.
			if (!LongPath.IsValid(objectFullPath, LongPathValidationFlags.ValidateLength | LongPathValidationFlags.ValidatePath))
			{
				Tracer.TraceError("Cant open containing folder. Object path is not valid.");
				return false;
			}

			if (!LongPath.IsPathRooted(objectFullPath))
			{
				Tracer.TraceError("Cant open containing folder. Object path is not rooted.");
				return false;
			}

			var folderPath = LongPath.GetParentPath(objectFullPath);

			if (string.IsNullOrWhiteSpace(folderPath))
			{
				Tracer.TraceError("Cant open containing folder. Folder is empty.");
				return false;
			}

			// Only an existing folder is opened, and true tells the caller that the shell was
			// asked to open it.
			if (!LongPathDirectory.Exists(folderPath))
			{
				Tracer.TraceError($"Cant open containing folder. Folder doesn't exist. FolderPath = {folderPath}");
				return false;
			}

			Tracer.TraceInformation($"Showing containing folder.. FolderPath = {folderPath}");

			WindowsShell.Open(processStarter, folderPath);

			return true;
		}

		private static readonly ComponentTracer Tracer = ComponentTracer.Get("Services");
	}
}
