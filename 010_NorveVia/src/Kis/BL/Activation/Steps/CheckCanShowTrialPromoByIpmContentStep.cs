/*
 * Works out which trial tiers to offer as a promo: the tiers the first-run trial offer asks for,
 * kept only where trial availability also lists them. Without a first-run offer only the product's
 * own tier is requested. With an offer, each of its two blocks can add a tier. Example: trial
 * tiers {2, 3}, a left block CustomOffer with a defined tier 3, and a right block ProductTier with
 * product tier 1 give offer tiers [3, 1] and a result of [3].
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.Log;
using NorveVia.Kis.BL.Contracts.Metrics;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.OfflineBl;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CheckCanShowTrialPromoByIpmContentStep : ScenarioStepBase, IScenarioStep<(DaldarioAvailabilityResult DaldarioAvailability, Option<FrwTrialOfferSettings> FrwTrialOffer)>
{
    public required IScenarioStep<IList<uint>> Done { get; set; }

    public void Execute((DaldarioAvailabilityResult DaldarioAvailability, Option<FrwTrialOfferSettings> FrwTrialOffer) args)
    {
        Guard.ArgumentIsNotNull(args);
        var trialTiers = args.DaldarioAvailability.GetTrialTiers();

        var offerTiers = new List<uint>();
        var productTier = (uint)Services.GetProductTier();
        if (args.FrwTrialOffer.HasValue)
        {
            CheckBlock(args.FrwTrialOffer.Value.LeftBlock);
            CheckBlock(args.FrwTrialOffer.Value.RightBlock);
        }
        else
        {
            // With no offer settings, the product tier is the only candidate, and it passes only
            // if availability lists it as a trial tier.
            offerTiers.Add(productTier);
        }

        // Intersect removes duplicates, such as two blocks adding the same tier, and keeps the
        // order of offerTiers. The result can be empty.
        var resultTiers = offerTiers.Intersect(trialTiers).ToList();

        Trace.TraceInformation($"Promo tiers - {resultTiers}");
        Controller.ExecuteStep(Done, resultTiers);
        return;

        void CheckBlock(FrwTrialOfferBlock block)
        {
            if (block.Behavior == FrwTrialOfferBlockBehavior.CustomOffer && block.TierSettings.HasValue)
            {
                var tier = block.TierSettings.Value.TierId;
                Trace.TraceInformation($"FrwTrialOfferBlock tier - {tier}");
                // Custom tier ids not defined in KnownTiers are logged and dropped. Blocks with
                // any other behavior add nothing.
                if (Enum.IsDefined(typeof(KnownTiers), tier))
                {
                    offerTiers.Add(tier);
                }
                else
                {
                    Trace.TraceError("Unsupported tier id");
                }
            }
            else if (block.Behavior == FrwTrialOfferBlockBehavior.ProductTier)
            {
                offerTiers.Add(productTier);
            }
        }
    }
}
