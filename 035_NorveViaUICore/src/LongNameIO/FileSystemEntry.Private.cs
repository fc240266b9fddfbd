using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.NativeMethods;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.FileSystem;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Core.LongNameIO
{
    partial class FileSystemEntry
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.LongNameIO);

        private static bool TryNormalizePath(string path, out string result)
        {
            // Preset so a failed normalization still hands back the caller's path; SizeOf relies
            // on this by reusing root unchanged.
            result = path;

            try
            {
                // Only argument and too-long path errors are caught here; any other exception from
                // normalization propagates to the caller.
                result = LongPath.Normalize(path);
                return true;
            }
            catch (ArgumentException ex)
            {
                CommonExceptionPolicy.ProcessExceptionInLogger(ex, "Bad argument while normalizing path");
            }
            catch (System.IO.PathTooLongException ex)
            {
                CommonExceptionPolicy.ProcessExceptionInLogger(ex, "Can't normalize path - it's too long");
            }

            return false;
        }

        /// <summary>
        /// False for null or empty paths, for paths that fail to normalize, and whenever the
        /// attribute query returns non-zero; attributes stay default in each of those cases.
        /// </summary>
        private static bool Exists(string path, out FileAttributeFlags attributes)
        {
            attributes = default;

            if(string.IsNullOrEmpty(path))
                return false;

            String normalizedPath;
            if(
                TryNormalizePath(path, out normalizedPath)
                && LongPathFile.TryGetFileAttributes(normalizedPath, out attributes) == 0)
                return true;

            return false;
        }

        // Need to return list of successfully copied files and directories in case of failure
        // also when operation succeedded, for simplifying error handling in the caller code.
        public static bool TryCopy(string sourceRoot, string targetRoot, out string[] successfullyCopiedEntries)
        {
            // Target directories could already exist. If target directory already exists and contains
            // successfully copied entries, it will be returned in successfullyCopiedEntries list, but these entries will be erased
            // with the whole target directory in case of copy failure.
            var copiedEntries = new HashSet<string>();

            // Directory is checked before file, so a directory source takes the recursive branch
            // even when both checks would pass.
            if(LongPathDirectory.Exists(sourceRoot))
            {
                // Create directory if it doesn't exist yet (using attributes of source directory in case there are no other clues).
                if(!LongPathDirectory.Exists(targetRoot)
                    && !LongPathDirectory.TryCreate(targetRoot, CaseSensitivity.GetFlag(sourceRoot)))
                {
                    Tracer.TraceError($"FileSystemEntry.TryCopy(): failed to create directory \"{ targetRoot }\"");

                    successfullyCopiedEntries = copiedEntries.ToArray();
                    return false;
                }

                // The source root is recorded before its contents are copied, so it is reported
                // even if every child later fails.
                copiedEntries.Add(sourceRoot);

                // If one of the copy operations fails, we mark the error but try to cleanup
                // file system as much as we can.
                var success = true;

                // Copy all subdirectories.
                foreach(var subdirectory in LongPathDirectory.EnumerateDirectories(sourceRoot))
                {
                    var subdirectoryName = System.IO.Path.GetFileName(subdirectory);
                    if(subdirectoryName == null)
                    {
                        Tracer.TraceError($"FileSystemEntry.TryCopy(): GetFileName failed for directory \"{ subdirectory }\"");
                        success = false;

                        continue;
                    }

                    string[] subdirectoryCopiedEntries;
                    // The recursive call always sets its out array, including on failure, so its
                    // partial results are merged either way.
                    if(!TryCopy(subdirectory, LongPath.Combine(targetRoot, subdirectoryName), out subdirectoryCopiedEntries))
                        success = false;

                    foreach(var entry in subdirectoryCopiedEntries)
                        copiedEntries.Add(entry);
                }

                // Copy all files.
                foreach(var file in LongPathDirectory.EnumerateFiles(sourceRoot))
                {
                    var fileName = System.IO.Path.GetFileName(file);
                    if(fileName == null)
                    {
                        Tracer.TraceError($"FileSystemEntry.TryCopy(): GetFileName failed for file \"{ file }\"");
                        success = false;

                        continue;
                    }

                    Win32Errors error;
                    // Overwrite is passed as true, so files already in the target are replaced
                    // rather than treated as errors.
                    if(!LongPathFile.TryCopy(file, LongPath.Combine(targetRoot, fileName), true, out error))
                    {
                        Tracer.TraceError($"FileSystemEntry.TryCopy(): failed to copy file \"{ file }\", error 0x{ error:X}");
                        success = false;

                        continue;
                    }

                    // Entries are source paths, not target paths; the HashSet drops duplicates if
                    // the same path is reported twice.
                    copiedEntries.Add(file);
                }

                successfullyCopiedEntries = copiedEntries.ToArray();
                return success;
            }
            else if(LongPathFile.Exists(sourceRoot))
            {
                // Copy single file.

                Win32Errors error;
                if(!LongPathFile.TryCopy(sourceRoot, targetRoot, true, out error))
                {
                    // This logs the target path, not the source that failed to copy.
                    Tracer.TraceError($"FileSystemEntry.TryCopy(): failed to copy file \"{ targetRoot }\", error 0x{ error:X}");

                    successfullyCopiedEntries = copiedEntries.ToArray();
                    return false;
                }

                // On success for a single file the list holds just the source path; on failure it
                // is empty.
                successfullyCopiedEntries = new[] { sourceRoot };
                return true;
            }

            // Reached when the source is neither a directory nor a file, leaving the returned list
            // empty.
            Tracer.TraceError($"FileSystemEntry.TryCopy(): failed to copy \"{ targetRoot }\", file system entry not found");

            successfullyCopiedEntries = copiedEntries.ToArray();
            return false;
        }
    }
}
