/*
 * Sends the scenario to RequestIpm when the availability result lists at least one trial tier, and
 * to NoTryForFree otherwise. The result argument itself must not be null.
 */
using JetBrains.Annotations;
using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CheckTrialAvailableForTrialPromoStep : ScenarioStepBase, IScenarioStep<DaldarioAvailabilityResult>
{
    public required IScenarioStep RequestIpm { get; set; }

    public required IScenarioStep NoTryForFree { get; set; }

    public void Execute(DaldarioAvailabilityResult availabilityResult)
    {
        Guard.ArgumentIsNotNull(availabilityResult, nameof(availabilityResult));
        var trialTiers = availabilityResult.GetTrialTiers();
        // A null tier list makes this comparison false, so it is handled like an empty list and
        // goes to NoTryForFree.
        if(trialTiers?.Count > 0)
        {
            Trace.TraceInformation($"Trial tiers are available: {trialTiers.Dump()}");
            Controller.ExecuteStep(RequestIpm);
            return;
        }

        Trace.TraceInformation("Trial license is not available");
        Controller.ExecuteStep(NoTryForFree);
    }
}
