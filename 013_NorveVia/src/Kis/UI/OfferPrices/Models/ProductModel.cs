/*
 * Product entry with code, weight, tier name, tags and offers, also exposing the tier as an enum.
 */
#nullable disable
using System;
using NorveVia.UI.Core.Services.PromotableTierProviders;

namespace NorveVia.Kis.UI.OfferPrices.Models;

public sealed class ProductModel
{
    public uint ProductCode { get; set; }
    public uint Weight { get; set; }
    public string TierName { get; set; } = string.Empty;
    /// <summary>
    /// Parsed case-insensitively from TierName on each read; empty or unparsable text yields null.
    /// </summary>
    public PromotableTier? Tier =>
        Enum.TryParse(TierName, ignoreCase: true, out PromotableTier result)
            ? result
            : null;
    public string[] Tags { get; set; } = [];
    public OfferModel[] Offers { get; set; } = [];
}
