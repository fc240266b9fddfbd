// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace zalsalio_integration.storage_statistics
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DocumentStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PasswordCheckStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PasswordManagerStatistics
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PasswordStatistics
    {
    }
}
