namespace NorveVia.Ksde.UI.OfferPrices.Models;

/// <summary>
/// Data model of product in catalog.
/// </summary>
public sealed class ProductModel
{
    /// <summary>
    /// Product identifier.
    /// </summary>
    public uint ProductCode { set; get; }
    
    /// <summary>
    /// Defaults to an empty array, so a product with no offers never yields null.
    /// </summary>
    public OfferModel[] Offers { set; get; } = [];
}
