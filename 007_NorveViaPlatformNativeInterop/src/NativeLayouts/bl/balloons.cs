// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.balloons
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BalloonsSkippedBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BasesReduced
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BrowserSslProblemBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KidsafeInstallerDownloadFailedBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KsdeInstallerDownloadFailedBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SafeKidsInstalledBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SafeKidsProtectedByPassword
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TimeZoneChangedBalloonData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TracesWarningBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UpgradeToWin10Finished
    {
    }
}
