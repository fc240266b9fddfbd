/*
 * Uint-backed block sources, numbered from Undefined 0 to Sw 3.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Nsb
{
    public enum BlockType : uint
    {
        Undefined,

        Ids,

        Oas,

        Sw
    }
}
