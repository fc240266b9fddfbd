/*
 * Data holder for one offer that carries numeric prices and its product code as well as
 * preformatted price strings. Identity, token, term and quantity can be set at any time. Prices,
 * formatted prices, discount and dates are init-only, so they can be given only in an object
 * initializer.
 */
#nullable disable
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;

namespace NorveVia.Kis.UI.OfferPrices.Models;

public sealed class OfferModel
{
    public string Id { get; set; } = string.Empty;
    public string Sku { get; set; } = string.Empty;
    public string SiteId { get; set; } = string.Empty;
    public string MasterPartner { get; set; } = string.Empty;
    public string Token { get; set; } = string.Empty;
    public string FormatPriceRenewal { get; init; } = string.Empty;
    public string FormatPriceStriked { get; init; } = string.Empty;
    public string FormatPrice { get; init; } = string.Empty;
    public uint ProductCode { get; set; }
    public TermType TermPeriod { get; set; }
    public uint TermDuration { get; set; }
    public uint Quantity { get; set; }
    public uint DiscountPercentage { get; init; }
    public bool DiscountAllowed { get; init; }
    public double PriceRenewal { get; init; }
    public double PriceStriked { get; init; }
    public double Price { get; init; }
    public DateTime DateTo { get; init; }
    public DateTime DateFrom { get; init; }
}
