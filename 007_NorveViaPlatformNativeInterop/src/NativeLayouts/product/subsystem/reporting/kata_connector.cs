// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.kata_connector
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ConnectionReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ServerConnectionErrorReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SuccessfullyConnectedReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WrongCertificateAgentReport
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WrongCertificateServerReport
    {
    }
}
