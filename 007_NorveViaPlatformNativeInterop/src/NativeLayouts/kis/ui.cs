// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace kis.ui
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKlProductDownloader
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKlProductInstallationStateEvents
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKlProductInstaller
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IKlProductIntegrationService
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KlProductInstallationState
    {
    }
}
