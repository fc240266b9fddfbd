/*
 * Chooses blocking (1) or monitoring (2); no member has 0.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiFingerprint
{
    public enum Mode : uint
    {
        Block = 0x00000001,
        Monitor = 0x00000002
    }
}
