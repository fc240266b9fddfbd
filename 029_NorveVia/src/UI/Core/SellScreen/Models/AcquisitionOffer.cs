/*
 * Data records for a sell screen: an immutable acquisition offer with pricing, discount and
 * validity fields, an immutable SKU description that resolves its tier, and a mutable product-info
 * container grouping SKUs for one region, language, currency and store.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;

using TermPeriod = NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.TermType;
using System;
using NorveVia.UI.Core.Services.PromotableTierProviders;

namespace NorveVia.UI.Core.SellScreen.Models
{
    public sealed record AcquisitionOffer()
    {
        public string Id { get; init; } = string.Empty;

        public string Sku { get; init; } = string.Empty;

        public string TierName { get; init; } = string.Empty;

        public TermPeriod TermPeriod { get; init; }

        public uint Quantity { get; init; }

        public string MasterPartner { get; init; } = string.Empty;

        public bool IsProvided { get; init; }

        public string Token { get; init; } = string.Empty;

        public uint DiscountPercentage { get; init; }

        public bool DiscountAllowed { get; init; }

        public bool HaveDiscount { get; init; }

        public string FormatPriceRenewal { get; init; } = string.Empty;

        public string FormatPriceStriked { get; init; } = string.Empty;

        public string FormatPrice { get; init; } = string.Empty;

        public DateTime DateTo { get; init; }

        public DateTime DateFrom { get; init; }
    }

    public sealed record AcquisitionSkuModel
    {
        public uint DeviceCount { get; init; }

        public TermPeriod TermPeriod { get; init; }

        public string Sku { get; init; } = string.Empty;

        public string TierName { get; init; } = string.Empty;

        public string ExternalPartner { get; init; } = string.Empty;

        /// <summary>
        /// Parsed on every read, ignoring case; empty or unknown names give null, while a numeric
        /// string such as "1" parses to value 1 even if no member has it. With no backing field, it
        /// takes no part in record equality.
        /// </summary>
        public PromotableTier? Tier => Enum.TryParse(TierName, true, out PromotableTier skuName) ? skuName : null;
    }

    public sealed record AcquisitionProductInfoModel
    {
        public string Region { get; set; } = string.Empty;

        public string Language { get; set; } = string.Empty;

        public string Currency { get; set; } = string.Empty;

        public string Estore { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to an empty array; record equality compares this array by reference, not by its
        /// elements.
        /// </summary>
        public AcquisitionSkuModel[] Skus { get; set; } = [];
    }
}
