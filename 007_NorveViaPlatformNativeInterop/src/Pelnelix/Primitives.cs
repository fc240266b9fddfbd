// The native text and record primitives that the Pelnelix-spelled report wrappers
// (Pelnelix/Product/Subsystem/Reporting) call; Pelnelix is the other spelling of Eka, so each hands on
// to the interop's own entry point for the same native type. A report's text field is the product's
// 32-byte native text (the eka.types.ei that Module1 reads with vau and copies with abxi, as the Eka
// reports' Application copy, pnd, does).
namespace NorveVia.Platform.NativeInterop.Pelnelix
{
    internal static unsafe class Primitives
    {
        internal static char* quick_string(pelnelix.types.ed* text)
            => global::Module1.vau((eka.types.ei*)text);

        internal static pelnelix.types.ed* assign(pelnelix.types.ed* target, pelnelix.types.ed* source)
            => (pelnelix.types.ed*)global::Module1.abxi((eka.types.ei*)target, (eka.types.ei*)source);

        internal static product.subsystem.reporting.Application* assign(product.subsystem.reporting.Application* target, product.subsystem.reporting.Application* source)
            => global::Module1.pnd(target, source);

        /// <summary>
        /// The product block is three native texts (vendor 0, product 32, version 64, as its wrapper reads them).
        /// </summary>
        internal static product.subsystem.reporting.MpmProductInformation* assign(product.subsystem.reporting.MpmProductInformation* target, product.subsystem.reporting.MpmProductInformation* source)
        {
            for (var offset = 0; offset <= 64; offset += 32)
            {
                global::Module1.abxi((eka.types.ei*)((byte*)target + offset), (eka.types.ei*)((byte*)source + offset));
            }
            return target;
        }
    }
}
