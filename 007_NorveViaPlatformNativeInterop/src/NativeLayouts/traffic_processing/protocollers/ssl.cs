// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace traffic_processing.protocollers.ssl
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RootCertificateInstallerApplicationSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RootCertificateInstallerJavaSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RootCertificateInstallerMozillaSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RootCertificateInstallerNodeJsSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RootCertificateInstallerSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SystemStoreConnectorSettings
    {
    }
}
