// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksn.stat.safe_banking_feedback
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FeedbackInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemInfo
    {
    }
}
