/*
 * Init-only catalog entry of product code, weight, tier string and tags, strings and tags starting
 * empty.
 */
#nullable disable
namespace NorveVia.Kis.UI.OfferPrices.Models;

public sealed class ProductCatalogModel
{
    public uint ProductCode { get; init; }
    public uint Weight { get; init; }
    public string Tier { get; init; } = string.Empty;
    public string[] Tags { get; init; } = [];
}
