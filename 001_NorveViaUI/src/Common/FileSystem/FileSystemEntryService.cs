using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Eka.Optional;
using static NorveVia.UI.Core.LongNameIO.FileSystemEntry;

namespace NorveVia.UI.Common.FileSystem;

/// <inheritdoc cref="IFileSystemEntryService"/>
/// <remarks>Thin instance wrapper over the static <see cref="FileSystemEntry"/>, as <see cref="LongPathFileService"/> is over LongPathFile.</remarks>
public sealed class FileSystemEntryService : IFileSystemEntryService
{
    public void Delete(string sourceRoot) => FileSystemEntry.Delete(sourceRoot);

    public bool TryCopy(string sourceRoot, string targetRoot, out string[] successfullyCopiedEntries) =>
        FileSystemEntry.TryCopy(sourceRoot, targetRoot, out successfullyCopiedEntries);

    /// <summary>
    /// The same result in the Option type that the interface gives.
    /// </summary>
    public Option<FolderSizeInfo> SizeAndAmountOf(string sourceRoot)
    {
        var size = FileSystemEntry.SizeAndAmountOf(sourceRoot);
        return size.HasValue ? Option.Some(size.Value) : Option<FolderSizeInfo>.None;
    }

    public bool Exists(string path) => FileSystemEntry.Exists(path);
}
