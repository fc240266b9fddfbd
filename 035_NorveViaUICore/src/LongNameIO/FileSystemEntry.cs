/*
 * Deletes, sizes and checks file system entries through long-path helpers. Delete and
 * SizeAndAmountOf both recurse through directory enumeration, handling a path as a directory or a
 * file depending on which one exists. Every public Exists overload goes through the private
 * attribute lookup, which normalizes the path and treats an attribute query that returns 0 as
 * success; the overloads then decode the returned flags. SizeOf normalizes its path before passing
 * it to SizeAndAmountOf.
 */
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using System;

namespace NorveVia.UI.Core.LongNameIO
{
    /// <summary>
    /// Аналог System.IO.FileSystemInfo с поддержкой длинных путей
    /// </summary>
    public static partial class FileSystemEntry
    {
        public class FolderSizeInfo
        {
            public FolderSizeInfo(long size, long totalFilesCount)
            {
                Size = size;
                TotalFilesCount = totalFilesCount;
            }

            public long Size { get; private set; }
            public long TotalFilesCount { get; private set; }
        }

        public static void Delete(string source)
        {
            if(LongPathDirectory.Exists(source))
            {
                // Depth-first: each child is removed before its parent, so the directory is empty
                // by the time it is deleted.
                foreach(string entry in LongPathDirectory.EnumerateFileSystemEntries(source))
                    Delete(entry); // recursively

                LongPathDirectory.Delete(source);
            }
            else if(LongPathFile.Exists(source))
            {
                LongPathFile.Delete(source);
            }
            else
            {
                // A path that is neither a directory nor a file throws rather than being ignored.
                throw new System.IO.FileNotFoundException(string.Format("File {0} not found", source));
            }
        }

        public static Int64 SizeOf(String root)
        {
             // If normalization fails, root keeps its original value and is used as given.
             TryNormalizePath(root, out root);

            var sizeInfo = SizeAndAmountOf(root);

            if(sizeInfo.HasValue) return sizeInfo.Value.Size;

            // Zero is returned both for a missing path and for a path whose size cannot be read.
            return 0;
        }

        public static Option<FolderSizeInfo> SizeAndAmountOf(String root)
        {
            Boolean isDirectory;

            if(Exists(root, out isDirectory))
            {
                Int64 size = 0;

                if(isDirectory)
                {
                    Int64 totalFilesCount = 0;

                    // Children that no longer exist yield None and are skipped. For example, a
                    // 10-byte file plus a subdirectory holding 5- and 7-byte files gives Size 22
                    // and TotalFilesCount 3, because directories themselves add nothing to the
                    // count.
                    foreach(String path in LongPathDirectory.EnumerateFileSystemEntries(root))
                        SizeAndAmountOf(path)
                            .Do(entryInfo =>
                            {
                                totalFilesCount += entryInfo.TotalFilesCount;
                                size += entryInfo.Size;
                            });

                    return Option.Some(new FolderSizeInfo(size, totalFilesCount));
                }
                else
                {
                    Option<BasicFileInfo> basicFileInfo = LongPathFileInfo.TryGetBasicFileInfo(root);
                    if(basicFileInfo.HasValue)
                        size = basicFileInfo.Value.Length;

                    // A file is counted once even when its length cannot be read, in which case
                    // its size is 0.
                    return Option.Some(new FolderSizeInfo(size, 1));
                }
            }
            else
            {
                return Option.None<FolderSizeInfo>();
            }
        }

        public static bool Exists(String path)
        {
            FileAttributeFlags attributes;
            return Exists(path, out attributes);
        }

        public static bool Exists(String path, out bool isDirectory)
        {
            FileAttributeFlags attributes;
            var result = Exists(path, out attributes);
            // For a missing path, attributes stay default, so isDirectory is false.
            isDirectory = attributes.HasFlag(FileAttributeFlags.FILE_ATTRIBUTE_DIRECTORY);
            return result;
        }

        public static bool Exists(String path, out bool isDirectory, out bool isCloud)
        {
            FileAttributeFlags attributes;
            var result = Exists(path, out attributes);
            isDirectory = attributes.HasFlag(FileAttributeFlags.FILE_ATTRIBUTE_DIRECTORY);
            // A file is treated as cloud-backed if either recall flag is set.
            isCloud = attributes.HasFlag(FileAttributeFlags.FILE_ATTRIBUTE_RECALL_ON_DATA_ACCESS)
                || attributes.HasFlag(FileAttributeFlags.FILE_ATTRIBUTE_RECALL_ON_OPEN);
            return result;
        }
    }
}
