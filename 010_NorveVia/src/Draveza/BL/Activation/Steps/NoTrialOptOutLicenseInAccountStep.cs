/*
 * Base handler for the "check trial opt-out licenses in account" state, which lets the user
 * re-check the account, switch user or use the free version. Derived classes report the state.
 * Each handler method runs the matching step and returns true, or returns false when that step is
 * null.
 */
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;

namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class NoTrialOptOutLicenseInAccountStep
    : ScenarioStepBase, IHybridActivationCheckTrialOptOutHandler
{
    public IScenarioStep SwitchUser { get; set; }

    public IScenarioStep UseFree { get; set; }

    /// <summary>
    /// It defaults to a NoneScenarioStep, so Check always has a step to run even when nothing is
    /// wired.
    /// </summary>
    public IScenarioStep CheckLicensesInAccount { get; set; } = new NoneScenarioStep();

    bool IHybridActivationCheckTrialOptOutHandler.GetEmail(ref string email)
        => Services.UcpClient.GetUcpOwnerId(ref email).IsSuccess();

    bool IHybridActivationCheckTrialOptOutHandler.Check()
    {
        Controller.ExecuteStep(CheckLicensesInAccount);
        return true;
    }

    bool IHybridActivationCheckTrialOptOutHandler.SwitchUser()
    {
        if (SwitchUser != null)
        {
            Controller.ExecuteStep(SwitchUser);
            return true;
        }

        return false;
    }

    bool IHybridActivationCheckTrialOptOutHandler.UseFree()
    {
        if (UseFree != null)
        {
            Controller.ExecuteStep(UseFree);
            return true;
        }

        return false;
    }

    bool IHybridActivationCheckTrialOptOutHandler.CanUseFree()
        => CanUseFree();

    /// <summary>
    /// This is virtual so a derived step can add its own condition on top of UseFree being set.
    /// </summary>
    protected virtual bool CanUseFree()
    {
        return UseFree != null;
    }
}
