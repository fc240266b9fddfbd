/*
 * Holds one purchasable offer as plain data: product and term, quantity, discount details, numeric
 * prices with their display strings, and identifiers such as SKU, site and token. Price, discount
 * and formatted-price members are init-only, so they are fixed once the object is built, while the
 * other members stay settable; strings default to empty rather than null.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;

namespace NorveVia.Ksde.UI.OfferPrices.Models;

/// <summary>
/// Represents offer.
/// </summary>
public sealed class OfferModel
{
    public uint ProductCode { get; set; }

    public TermType TermPeriod { get; set; }

    public uint TermDuration { get; set; }

    public uint Quantity { get; set; }

    public uint DiscountPercentage { get; init; }
    
    public bool DiscountAllowed { get; init; }
    
    public double PriceRenewal { get; init; }
    
    public double PriceStriked { get; init; }
    
    public double Price { get; init; }

    public string Id { get; set; } = string.Empty;

    public string Sku { get; set; } = string.Empty;

    public string TierName { get; set; } = string.Empty;

    public string SiteId { get; set; } = string.Empty;

    public string Token { get; set; } = string.Empty;

    public string FormatPriceRenewal { get; init; } = string.Empty;

    public string FormatPriceStriked { get; init; } = string.Empty;

    public string FormatPrice { get; init; } = string.Empty;
}
