/*
 * Troubleshooter states 0 to 2; a zeroed value reads as TroubleshooterNotRunning.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    public enum TroubleshooterState : uint
    {
        TroubleshooterNotRunning = 0,
        TroubleshooterRunning = 1,
        SessionInProgress = 2
    }
}
