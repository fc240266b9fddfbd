// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace eka.file_flags
{
    // Bit flags: Module1 composes them with | and tests each with &; values inferred, one bit each.
    [global::System.Flags]
    public enum AccessMode
    {
        ShareRead = 1,
        Read = 2,
        ShareDelete = 4,
        ShareWrite = 8,
        Delete = 16,
        Execute = 32,
        Write = 64,
    }
    public enum CreateDisposition
    {
        OpenExisting,
        TruncateExisting,
        OpenAlways,
        CreateNew,
        CreateAlways,
    }
    // Bit flags, as AccessMode (Module1.ToFlagsAndAttributes tests each with &); values inferred.
    [global::System.Flags]
    public enum FileFlags
    {
        BackupSemantics = 1,
        SequentialScan = 2,
        RandomAccess = 4,
        NoBuffering = 8,
        System = 16,
        Hidden = 32,
        Archive = 64,
        ReadOnly = 128,
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SeekMethod
    {
    }
}
