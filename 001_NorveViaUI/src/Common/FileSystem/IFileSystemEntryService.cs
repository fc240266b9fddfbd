/*
 * Deletes, copies, sizes and tests existence of file-system entries. TryCopy also reports which
 * entries were copied, and sizing returns an optional FolderSizeInfo.
 */
using static NorveVia.UI.Core.LongNameIO.FileSystemEntry;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.UI.Common.FileSystem
{
    public interface IFileSystemEntryService
    {
        void Delete(string sourceRoot);
        bool TryCopy(string sourceRoot, string targetRoot, out string[] successfullyCopiedEntries);
        Option<FolderSizeInfo> SizeAndAmountOf(string sourceRoot);
        bool Exists(string path);
    }
}
