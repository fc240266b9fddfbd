/*
 * Error scenario kinds; CrashOrFreeze is 0, so a zeroed value reads as it.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    public enum ErrorScenario : uint
    {
        CrashOrFreeze = 0,
        WebPageFailure = 1,
        ActivationFailure = 2,
        Other = 3
    }
}
