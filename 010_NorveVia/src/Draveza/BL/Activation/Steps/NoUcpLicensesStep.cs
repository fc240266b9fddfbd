/*
 * Reports that no UCP licenses were found, and chooses between two wordings of that state.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class NoUcpLicensesStep : BaseWaitingForActivationCodeStep, IScenarioStep<NoUcpLicensesArgs>, IScenarioStep
{
    private bool _canSwitchUser;

    /// <summary>
    /// The default arguments give CanSwitchUser true and UseNoLicensesToSwitchTo false, so this
    /// call reports NoLicensesFound.
    /// </summary>
    public void Execute()
        => Execute(new NoUcpLicensesArgs());

    public void Execute(NoUcpLicensesArgs args)
    {
        Guard.ArgumentIsNotNull(args, "args");

        _canSwitchUser = args.CanSwitchUser;
        var licensingState = args.UseNoLicensesToSwitchTo
            ? HybridLicensingState.NoLicensesToSwitchTo
            : HybridLicensingState.NoLicensesFound;

        ReportState(licensingState, this);
    }

    /// <summary>
    /// Switching to UCP registration needs both the caller's CanSwitchUser value and the base
    /// class's own condition.
    /// </summary>
    protected override bool CanSwitchToUcpRegistration()
        => _canSwitchUser && base.CanSwitchToUcpRegistration();
}

internal sealed class NoUcpLicensesArgs
{
    public bool CanSwitchUser { get; set; } = true;
    public bool UseNoLicensesToSwitchTo { get; set; } = false;
}
