/*
 * Converts a PromotableTier from the UI core into the native KnownTiers value.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Services.PromotableTierProviders;

namespace NorveVia.Kis.UI.Services.KnownTierConverter;

public interface IKnownTierConverter
{
    KnownTiers FromPromotableTier(PromotableTier promotableTier);
}
