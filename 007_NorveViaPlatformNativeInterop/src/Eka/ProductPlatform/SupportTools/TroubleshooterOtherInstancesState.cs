/*
 * Whether another instance exists; NoOtherInstances is 0 and is the zeroed value.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    public enum TroubleshooterOtherInstancesState : uint
    {
        NoOtherInstances = 0,
        AnotherInstanceLaunchPending = 1,
        AnotherInstanceRunning = 2
    }
}
