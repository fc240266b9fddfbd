/*
 * Declares a native local-file crawler. A factory builds one from a callback and a flag that turns
 * file-format checking on. Paths are added and removed by the ulong id that AddPath returns, and
 * totals, per-path data and skipped paths are read back afterwards. While crawling, the callback
 * receives path updates and is asked how to handle read failures and format errors.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler
{
public enum CrawlingState : uint
{
NotStarted = 0,
InProgress = 1,
Finished = 2,
Canceled = 3,
}

public enum FileFormatAction : uint
{
Skip = 0,
Cancel = 1,
}

// IID = IID_ILocalFilesCrawler
[Interface(Id = 2912726687u)]
public interface ILocalFilesCrawler : IUnknownInterface, System.IDisposable
{
ulong AddPath(string path);
[return: MarshalAs(UnmanagedType.U1)]
bool RemovePath(ulong pathId);
[return: MarshalAs(UnmanagedType.U1)]
bool Cancel();
IList<PathData> GetPathData(IList<ulong> pathId);
ulong GetTotalCount();
ulong GetTotalSize();
IList<string> GetSkippedPaths();
}

// IID = IID_ILocalFilesCrawlerCallback
[Interface(Id = 2208863489u)]
public interface ILocalFilesCrawlerCallback : IUnknownInterface
{
[return: MarshalAs(UnmanagedType.U1)]
bool PathDataUpdated(PathData item);
ReadFailAction PathReadFailed(ulong rootId, string path, ulong? size);
/// <summary>
/// The callback answers through two out parameters: the action to take and the applyToAll flag.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
bool FileFormatError(ulong rootId, string path, ulong? size, uint sameCount, out FileFormatAction action, out bool applyToAll);
}

// IID = IID_ILocalFilesCrawlerFactory
[Interface(Id = 2783599335u)]
public interface ILocalFilesCrawlerFactory : IUnknownInterface, System.IDisposable
{
ILocalFilesCrawler CreateCrawler(ILocalFilesCrawlerCallback callback, [MarshalAs(UnmanagedType.U1)] bool checkFileFormat);
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct LocalFilesCrawlerCallbackStub
{
private long reserved;
}
public enum PathKind : uint
{
File = 0,
Folder = 1,
Unknown = 2,
}

/// <summary>
/// Same names as BackupFailAction but different numbers: Retry is 1 here and 0 there, so map
/// between the two by name, not by value.
/// </summary>
public enum ReadFailAction : uint
{
Skip = 0,
Retry = 1,
Cancel = 2,
}
}
