/*
 * Verdicts are allow (1), deny (2) or warn (3); nothing is numbered 0.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc
{
    public enum ResultAction : uint
    {
        Allow = 0x00000001,
        Deny = 0x00000002,
        Warn = 0x00000003
    }
}
