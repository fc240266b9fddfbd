// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.activation
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IActivationHandler
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IActivationStateChangedCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ITrialAvailabilityCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseActivatedFromInfraNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReservedLicenseActivationFailureBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReservedLicenseActivationFailureNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReservedLicenseActivationMigrationRequiredBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReservedLicenseActivationSuccessBalloon
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReservedLicenseActivationSuccessNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReservedLicenseCannotBeAutoActivatedNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ReservedLicenseNotActivatedNotification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UcpHybridActivationData
    {
    }
}
