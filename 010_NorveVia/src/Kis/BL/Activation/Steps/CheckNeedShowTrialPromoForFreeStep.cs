/*
 * Decides whether a resolved license and its trial availability result lead to a trial promo or
 * straight to free activation. The rebranding parameters are read through the injected delegate on
 * each Execute, so current values are used.
 */
using JetBrains.Annotations;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CheckNeedShowTrialPromoForFreeStep : ScenarioStepBase,
    IScenarioStep<(IResolvedLicenseReference LicenseReference, DaldarioAvailabilityResult Result)>
{
    public CheckNeedShowTrialPromoForFreeStep(Func<IRebrandingParameters> rebrandingParameters)
    {
        _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters, nameof(rebrandingParameters));
    }

    public required IScenarioStep ActivateFree { get; set; }

    public required IScenarioStep ShowTrialPromo { get; set; }

    public void Execute((IResolvedLicenseReference LicenseReference, DaldarioAvailabilityResult Result) info)
    {
        Guard.ArgumentIsNotNull(info, nameof(info));
        var availabilityResult = info.Result;
        // A null result or a null tier list counts as zero tiers. For example, a null Result gives
        // 0 and routes to ActivateFree.
        var trialTiersCount = availabilityResult?.GetTrialTiers()?.Count ?? 0;
        // All four conditions must hold to show the promo: an account-based key, a trial offer not
        // hidden by rebranding, at least one trial tier, and an environment that allows trial
        // activation.
        if(info.LicenseReference.LicenseInfo.KeyInfo.IsAccountBased &&
            !_rebrandingParameters().ShouldHideTrialOffer &&
            trialTiersCount > 0 &&
            Services.ProductEnvironment.IsShowActivateTrialEnabled)
        {
            // Result cannot be null here, because trialTiersCount > 0 requires it.
            Trace.TraceInformation(
                $"Trial tiers are available: {string.Join(", ", info.Result.GetTrialTiers())}");
            Controller.ExecuteStep(ShowTrialPromo);
            return;
        }

        Trace.TraceInformation("Trial license is not available");
        Controller.ExecuteStep(ActivateFree);
    }

    private readonly Func<IRebrandingParameters> _rebrandingParameters;
}
