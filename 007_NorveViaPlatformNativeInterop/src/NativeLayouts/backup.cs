// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace backup
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BackupInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DraftBackupTask
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DraftBackupTaskInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileHistoryEntry
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileTreeNode
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IRestorableFilesView
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISnapshotView
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ISnapshotView2
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IStorage
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RestorableItem
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StorageInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StorageSize
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bde
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bee
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bef
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct beh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bei
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bej
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bek
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bel
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct beo
    {
    }
}
