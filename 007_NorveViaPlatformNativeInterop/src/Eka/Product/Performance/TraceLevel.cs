/*
 * Uint-backed trace levels: Light is 0 and Detailed is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Performance
{
    public enum TraceLevel : uint
    {
        Light,

        Detailed
    }
}
