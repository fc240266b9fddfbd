/*
 * Reads named files from a fixed set of probing folders, front to back, and discards the bytes.
 * GetFilesPath builds the probing folders: runtime directory, application base, this assembly's
 * folder, then any additional folders in the order given. It resolves each distinct name to the
 * first folder where it exists. ReadFiles streams every resolved file through ReadFile. It then
 * reports the names that resolved nowhere, plus the probing-folder table it used.
 */
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Extensions.Collections;

namespace NorveVia.UI.Core.Performance {
  public static class FilesReader {
    public static void ReadFiles(IEnumerable<string> filenames, string additionalFolder, out List<string> notFoundFiles, out Dictionary<string, string> probingPaths) {
      // The single folder is wrapped in a one-element array, so the list is never null; a null or
      // empty folder is dropped later by the IsNullOrEmpty filter.
      ReadFiles(filenames, new[] {additionalFolder}, out notFoundFiles, out probingPaths);
		}

    /// <summary>
    /// Names in filenames are matched against found files by file name, extension included, so they
    /// should be given with extension to be found and counted as found.
    /// </summary>
    public static void ReadFiles(IEnumerable<string> filenames, IEnumerable<string> additionalFolders, out List<string> notFoundAssemblies, out Dictionary<string, string> probingPaths) {
      var files = GetFilesPath(filenames, additionalFolders, out probingPaths);
      foreach (var file in files) {
        ReadFile(file, out _);
      }

      // Except compares the requested names with the found file names as sets, case-sensitively,
      // so duplicate requests appear at most once in the result.
      notFoundAssemblies = filenames.Except(files.Select(Path.GetFileName)).ToList();
    }

    public static bool ReadFile(string assemblyPath, out int readedBytes) {
      // A 4 MiB buffer, also used as the FileStream buffer size; a 10 MiB file is read in chunks
      // of 4, 4 and 2 MiB.
      var buffer = new byte[4194304];
      using (var fileStream = new FileStream(assemblyPath, FileMode.Open, FileAccess.Read, FileShare.Read, buffer.Length, FileOptions.SequentialScan)) {
        if (fileStream.SafeFileHandle == null) {
          readedBytes = 0;
          return false;
        }

        var fileHandle = fileStream.SafeFileHandle.DangerousGetHandle();
        var fileFullLength = fileStream.Length;
        var readedBytesInFile = 0;
        while (readedBytesInFile < fileFullLength) {
          // The cast to int cannot overflow because Min caps the value at buffer.Length.
          var fileBytesTooRead = (int)Math.Min(buffer.Length, fileFullLength - readedBytesInFile);
          var readedCurrentBytes = 0;
          // The call passes no overlapped structure, so the native read is synchronous and
          // continues from the handle's current position. On failure, the bytes reported so far
          // are returned with false.
          if (!ReadFile(fileHandle, buffer, fileBytesTooRead, out readedCurrentBytes, IntPtr.Zero)) {
            readedBytes = readedBytesInFile + readedCurrentBytes;
            return false;
          }
          readedBytesInFile += fileBytesTooRead;
        }
        readedBytes = readedBytesInFile;
      }
      return true;
    }

    private static IEnumerable<string> GetFilesPath(IEnumerable<string> filenames, IEnumerable<string> additionalFolders, out Dictionary<string, string> initialProbingPaths) {
			var paths = new List<string>();
			initialProbingPaths = new Dictionary<string, string> {
        {"RuntimeDir", RuntimeEnvironment.GetRuntimeDirectory()},
        {"AppBase",    AppDomain.CurrentDomain.SetupInformation.ApplicationBase},
        {"CurrentAssemblyLocation", Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)}
      };
      if (additionalFolders != null) {
        // Additional folders get keys such as "AdditionalDir 0" and "AdditionalDir 1", by their
        // position in the sequence.
        initialProbingPaths.AddRange(additionalFolders.Select((folder, index) => new KeyValuePair<string, string>($"AdditionalDir {index}", folder)));
      }
      var initialProbingPathsInstance = initialProbingPaths
        .Values.Where(dir => !String.IsNullOrEmpty(dir)).ToArray();
      foreach (var filename in filenames.Distinct()) {
        // Folders are tried in dictionary insertion order, and the first folder holding the file
        // wins; a name found nowhere yields null and is left out of paths.
        var file = initialProbingPathsInstance
          .Select(pb => LongPath.Combine(pb, filename)).FirstOrDefault(LongPathFile.Exists);
				if(file != null)
				{
					paths.Add(file);
				}
			}

			return paths;
		}
    #region Native methods

    [DllImport("kernel32", SetLastError = true)]
    private static extern bool ReadFile(IntPtr fileHandle, byte[] buffer, int numberOfBytesToRead, out int numberOfBytesRead, IntPtr overlapped);

		#endregion
	}
}
