/*
 * Names the detection source: database (0), heuristic (1) or cloud (2).
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Webav.AntiPhishing
{
    public enum DetectType : uint
    {
        Database = 0x00000000,
        Heuristic = 0x00000001,
        Cloud = 0x00000002
    }
}
