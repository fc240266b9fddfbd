/*
 * Mutable data holder for one offer: identity, token, preformatted price strings, term, quantity,
 * discount fields and validity dates, with strings starting empty rather than null.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;

namespace NorveVia.Kis.UI.OfferPrices.Models;

public sealed class CustomIpmOfferModel
{
    public string Id { get; set; } = string.Empty;
    public string SiteId { get; set; } = string.Empty;
    public string Sku { get; set; } = string.Empty;
    public string MasterPartner { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to true, so a newly created offer counts as provided unless a caller clears it.
    /// </summary>
    public bool IsProvided { get; set; } = true;
    public string Token { get; set; } = string.Empty;
    public string FormatPriceRenewal { get; set; } = string.Empty;
    public string FormatPriceStriked { get; set; } = string.Empty;
    public string FormatPrice { get; set; } = string.Empty;
    public TermType TermPeriod { get; set; }
    public uint TermDuration { get; set; }
    public uint Quantity { get; set; }
    public uint DiscountPercentage { get; set; }
    public bool DiscountAllowed { get; set; }
    public bool HaveDiscount { get; set; }
    public DateTime DateTo { get; set; }
    public DateTime DateFrom { get; set; }
}
