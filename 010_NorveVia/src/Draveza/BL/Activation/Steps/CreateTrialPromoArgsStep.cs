/*
 * Builds the trial promo arguments and passes them to the ShowPromo step. It collects the tier ids
 * named by the left and right offer blocks and keeps only those defined in KnownTiers. When no
 * tier qualifies, it falls back to the product's own tier. The incoming args object is filled in
 * place and handed on, so the next step always finds TrialTiersAvailable set.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using FrwBlockBehavior = NorveVia.Platform.NativeInterop.Eka.Ipm.FrwTrialOfferBlockBehavior;

namespace NorveVia.Kis.BL.Activation.Steps
{
    internal sealed class CreateTrialPromoArgsStep : ScenarioStepBase, IScenarioStep<ShowActivationTrialPromoArgs>
    {
        public required IScenarioStep<ShowActivationTrialPromoArgs> ShowPromo { get; set; }
        
        public void Execute(ShowActivationTrialPromoArgs promoArgs)
        {            
            Controller.ExecuteStep(ShowPromo, CreatePromoArgs(Guard.EnsureArgumentIsNotNull(promoArgs)));
        }

        ShowActivationTrialPromoArgs CreatePromoArgs(ShowActivationTrialPromoArgs promoArgs)
        {
            // This is a set, so a tier named by both blocks is listed once; for example, left and
            // right blocks both naming tier 3 give [3].
            var tiers = new HashSet<uint>();
            var productTier = (uint)Services.GetProductTier();
            
            if (promoArgs.FrwTrialOfferSettings is { HasValue: true, Value: var settings })
            {
                check(settings.LeftBlock, tiers);
                check(settings.RightBlock, tiers);
                // SupportedPromoTiers is written only when offer settings are present, and then
                // holds the product tier in both entries.
                promoArgs.SupportedPromoTiers = Option.FromReference<IList<uint>>([productTier, productTier]);
            }
            // If no block qualified, or there were no settings at all, the set is empty and the
            // product tier becomes the only available tier.
            if (tiers.Count == 0){
                promoArgs.TrialTiersAvailable = [(uint) productTier];
            }
            else
                promoArgs.TrialTiersAvailable = [.. tiers];
            return promoArgs;
        }

        /// <summary>
        /// Adds a block's tier to the set. A Tier block with TierSettings contributes its TierId
        /// only if that id is a defined KnownTiers value; an undefined id is logged as an error and
        /// skipped. A Test block contributes the current product tier. A Tier block without
        /// TierSettings, or any other behavior, adds nothing.
        /// </summary>
        void check(FrwTrialOfferBlock block, HashSet<uint> tiers)
        {
            if (block.Behavior == FrwBlockBehavior.Tier && block.TierSettings.HasValue)
            {
                uint id =  block.TierSettings.Value.TierId;
                Trace.TraceInformation($"FrwTrialOfferBlock tier - {id}");
                if (Enum.IsDefined(typeof(KnownTiers), id))
                    tiers.Add(id); 
                else  Trace.TraceError("Unsupported tier id");

            }
            else if (block.Behavior == FrwBlockBehavior.Test)
            {
                tiers.Add((uint)Services.GetProductTier());
            }
        }
    }
}
