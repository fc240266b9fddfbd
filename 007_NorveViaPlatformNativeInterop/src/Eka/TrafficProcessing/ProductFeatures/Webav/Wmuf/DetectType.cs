/*
 * Names where a detection came from: database (0) or cloud (1).
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Webav.Wmuf
{
    public enum DetectType : uint
    {
        Database = 0x00000000,
        Cloud = 0x00000001
    }
}
