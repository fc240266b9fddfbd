/*
 * Adds an availability test to the product compatibility provider.
 */
namespace NorveVia.Kis.UI.Services.Tile;

using NorveVia.Platform.NativeInterop.Eka.Bl;
using KlProduct = NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct;

public static class ProductCompatibilityProviderExtension
{
    public static bool IsAvailable(this IKlProductCompatibilityProvider provider, KlProduct.Id id)
    {
        var productSupportFlags = provider.GetProductSupportFlags(id);
        // Any set bit counts as available. Only zero gives false.
        return productSupportFlags != 0;
    }
}
