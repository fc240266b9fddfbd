/*
 * Maps a PromotableTier to the KnownTiers member of the same name by formatting the value as text
 * and parsing it back; a name with no match raises NotImplementedException.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Services.PromotableTierProviders;

namespace NorveVia.Kis.UI.Services.KnownTierConverter;

public sealed class KnownTierConverter: IKnownTierConverter {
    public KnownTiers FromPromotableTier(PromotableTier promotableTier) {
        var parseResult = Enum.TryParse(promotableTier.ToString(), out KnownTiers knownTier);

        if (!parseResult) {
            throw new NotImplementedException($"Can't convert from {nameof(PromotableTier)} \"{promotableTier}\" to {nameof(KnownTiers)}.");
        }

        return knownTier;
    }
}
