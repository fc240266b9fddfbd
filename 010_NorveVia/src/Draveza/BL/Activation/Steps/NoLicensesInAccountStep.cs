/*
 * Shows the "no licenses in account" state and routes the user's choice to one of three steps:
 * TryForFree, SwitchUser or EnterActivationCode. Execute works out whether trying for free is
 * allowed and reports the state with this step as the handler. The handler methods then run the
 * chosen step.
 */
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class NoLicensesInAccountStep
    : ScenarioStepBase, IScenarioStep<bool>, IHybridActivationNoLicensesInAccountHandler
{
    private bool _canTryForFree;

    public IScenarioStep? TryForFree { get; set; }

    public required IScenarioStep SwitchUser { get; set; }

    public required IScenarioStep EnterActivationCode { get; set; }

    public void Execute(bool canTryForFree)
    {
        // Both conditions are needed: with canTryForFree true but no TryForFree step wired, the
        // flag stays false and CanTryForFree reports false.
        _canTryForFree = canTryForFree && TryForFree != null;

        ReportState(HybridLicensingState.NoLicensesInAccountWithInPlace, this);
    }

    /// <summary>
    /// Fills email with the UCP owner id and reports whether that call succeeded.
    /// </summary>
    bool IHybridActivationNoLicensesInAccountHandler.GetEmail(ref string email)
        => Services.UcpClient.GetUcpOwnerId(ref email).IsSuccess();

    bool IHybridActivationNoLicensesInAccountHandler.TryForFree()
    {
        // This is only reachable when CanTryForFree returned true. EnsureIsNotNull repeats the
        // null check on the optional step.
        Guard.Assert(_canTryForFree);
        Controller.ExecuteStep(Guard.EnsureIsNotNull(TryForFree));
        return true;
    }

    bool IHybridActivationNoLicensesInAccountHandler.SwitchUser()
    {
        Guard.IsNotNull(SwitchUser);
        Controller.ExecuteStep(SwitchUser);
        return true;
    }

    bool IHybridActivationNoLicensesInAccountHandler.EnterActivationCode()
    {
        Guard.IsNotNull(EnterActivationCode);
        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }

    bool IHybridActivationNoLicensesInAccountHandler.CanTryForFree()
        => _canTryForFree;
}
