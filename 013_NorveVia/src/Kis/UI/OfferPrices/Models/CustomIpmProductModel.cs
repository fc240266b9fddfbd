/*
 * Pairs one product code with its offers, an empty array by default.
 */
#nullable disable
namespace NorveVia.Kis.UI.OfferPrices.Models;

public sealed class CustomIpmProductModel
{
    public uint ProductCode { get; set; }

    public CustomIpmOfferModel[] Offers { get; set; } = [];
}
