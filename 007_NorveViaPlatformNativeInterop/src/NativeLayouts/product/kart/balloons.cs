// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.kart.balloons
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DumpReportRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DumpReportResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NewVersionInstalledRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RateUsRequest
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RateUsResponse
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistrationBalloon
    {
    }
}
