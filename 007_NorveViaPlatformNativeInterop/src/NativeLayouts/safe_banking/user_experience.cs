// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace safe_banking.user_experience
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AdditionalSentInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FeedbackInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IFeedbackSender
    {
    }
}
