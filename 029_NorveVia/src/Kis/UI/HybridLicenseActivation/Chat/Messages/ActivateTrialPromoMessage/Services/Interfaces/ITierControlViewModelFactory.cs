/*
 * Builds tier control view models in two ways: from a tier with its trial offer settings, or from
 * a tier with a promotable feature.
 */
using NorveVia.Kis.UI.Services.PromotabilityProviders;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.ActivateTrialPromoMessage.Services.Interfaces;

public interface ITierControlViewModelFactory
{
    public TierControlViewModel CreateCustomizable(KnownTiers tier, FrwTrialOfferTierSettings tierSettings);
    public TierControlViewModel CreatePromotable(KnownTiers tiers, PromotableFeature promotableFeature);
}
