/*
 * Shows the NeedSignInAfterTooPromo state and, when the user continues, hands control to the
 * SignIn step.
 */
using NorveVia.BL.Contracts;

using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class ShowNeedSignInAfterTooPromoStep : ScenarioStepBase, IScenarioStep, IHybridActivationHandler, IHybridActivationContinueHandler
{
    public required IScenarioStep SignIn { get; init; }

    public void Execute()
    {
        // Passes itself as the handler, so the continue action from that state reaches Continue
        // below.
        ReportState(HybridLicensingState.NeedSignInAfterTooPromo, this);
    }

    public bool Continue()
    {
        Controller.ExecuteStep(SignIn);
        return true;
    }
}
