// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.kics_connector
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KicsConnectionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KicsServerConnectionErrorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KicsSuccessfullyConnectedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KicsWrongCertificateAgentReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KicsWrongCertificateServerReport
    {
    }
}
