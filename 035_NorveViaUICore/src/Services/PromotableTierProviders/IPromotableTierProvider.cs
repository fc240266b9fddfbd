/*
 * Three promotable tiers with explicit nonzero values, so a default value names none of them, plus
 * providers of the current tier and the supported tiers.
 */
using System.Collections.Generic;

namespace NorveVia.UI.Core.Services.PromotableTierProviders;

public enum PromotableTier
{
    Standard = 234,
    Plus = 236,
    Premium = 290,
}

public interface IPromotableTierProvider
{
    PromotableTier GetPromotableTier();
}

public interface ISupportedPromotableTiersProvider
{
    IList<PromotableTier> GetSupportedTiers();
}
