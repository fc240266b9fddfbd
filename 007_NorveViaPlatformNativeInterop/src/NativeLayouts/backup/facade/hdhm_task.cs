// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace backup.facade.hdhm_task
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IBackupTaskCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IBackupTaskController
    {
    }
}
