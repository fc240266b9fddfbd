// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.siem_telemetry
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SiemConnectionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SiemServerConnectionErrorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SiemSuccessfullyConnectedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SiemWrongCertificateAgentReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SiemWrongCertificateServerReport
    {
    }
}
