// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace eka.file_flags
{
    public enum AccessMode
    {
        ShareRead,
        Read,
        ShareDelete,
        ShareWrite,
        Delete,
        Execute,
        Write,
    }
    public enum CreateDisposition
    {
        OpenExisting,
        TruncateExisting,
        OpenAlways,
        CreateNew,
        CreateAlways,
    }
    public enum FileFlags
    {
        BackupSemantics,
        SequentialScan,
        RandomAccess,
        NoBuffering,
        System,
        Hidden,
        Archive,
        ReadOnly,
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SeekMethod
    {
    }
}
