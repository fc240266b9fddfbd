// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.ndr_connector
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NdrConnectionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NdrServerConnectionErrorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NdrSuccessfullyConnectedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NdrWrongCertificateAgentReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NdrWrongCertificateServerReport
    {
    }
}
