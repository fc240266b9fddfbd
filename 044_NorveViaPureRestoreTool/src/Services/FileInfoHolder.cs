/*
 * Wraps a native backup FileInfo in its own object, so RestoreFileInfo can hold it through a
 * WeakReference and a shared queue.
 */
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Services;

public sealed class FileInfoHolder
{
    public FileInfoHolder(FileInfo nativeStruct)
    {
        Value = nativeStruct.EnsureArgumentIsNotNull();
    }

    public FileInfo Value { get; }
}
