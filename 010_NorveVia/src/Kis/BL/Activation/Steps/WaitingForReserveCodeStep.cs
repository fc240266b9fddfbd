/*
 * Reports WaitingForReserveCode with itself as handler, sends back navigation to Back, and never
 * offers a trial, always returning a null trial code.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal class WaitingForReserveCodeStep : BaseWaitingForActivationCodeStep
{
    [DotSecondaryBranch]
    public IScenarioStep Back { get; set; }

    public void Execute()
    {
        ReportState(HybridLicensingState.WaitingForReserveCode, this);
    }

    protected override IScenarioStep TryGetBackTarget()
    {
        return Back;
    }

    protected override bool IsTrialEnabled(out string code)
    {
        code = null;
        return false; 
    }
}
