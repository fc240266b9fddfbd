// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.cloud_xdr_connector
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CloudXdrConnectionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CloudXdrServerConnectionErrorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CloudXdrSuccessfullyConnectedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CloudXdrWrongCertificateAgentReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CloudXdrWrongCertificateServerReport
    {
    }
}
