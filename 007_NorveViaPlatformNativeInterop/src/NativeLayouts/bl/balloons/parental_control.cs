// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.balloons.parental_control
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationUsageBlockedBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BlockedMessageInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileDownloadBlockedBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InstantMessageBlockedBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct InternetUsageBlockedBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PersonalInfoSendingBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SocialNetworkMessageBlockedBalloon
    {
    }
}
