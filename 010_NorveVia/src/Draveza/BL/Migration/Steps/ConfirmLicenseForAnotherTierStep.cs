/*
 * Holds the arguments passed to Execute and then waits for one of two handler calls.
 * StartMigration passes the license reference and downgrade flag to the confirmation-flow step.
 * RejectMigration reports the cancelling state, runs the optional OnReject callback and hands the
 * license reference to the Reject step. Both handlers and IsEnteredActivationCodeActivation read
 * _args, so Execute has to run before any of them. The follow-up steps start as NoneScenarioStep
 * instances and are replaced through their setters.
 */
using System.ComponentModel;
using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Migration.Steps;

internal sealed class ConfirmLicenseForAnotherTierStep : BaseMigrationStep,
                                                         IMigrationConfirmLicenseForAnotherTierHandler,
                                                         IScenarioStep<ConfirmLicenseForAnotherTierStepArgs>
{
    /// <summary>
    /// Only ChooseConfirmationFlowStep gets its default here, while Reject is initialized in its
    /// own declaration.
    /// </summary>
    public ConfirmLicenseForAnotherTierStep() =>
        ChooseConfirmationFlowStep = new NoneScenarioStep<ChooseConfirmationFlowArgs>();

    [Description("StartMigration")]
    public IScenarioStep<ChooseConfirmationFlowArgs> ChooseConfirmationFlowStep { get; set; }

    public IScenarioStep<IResolvedLicenseReference> Reject { get; set; } =
        new NoneScenarioStep<IResolvedLicenseReference>();

    /// <summary>
    /// Execute sets this field, and it stays null until then, which the guards in the handlers
    /// check.
    /// </summary>
    private ConfirmLicenseForAnotherTierStepArgs? _args;

    public bool RejectMigration()
    {
        Trace.TraceInformation("Migration rejected");

        // Both the arguments and their license reference are checked before the cancelling state
        // is sent, so a failed check leaves no state change behind.
        Guard.IsNotNull(_args);
        Guard.IsNotNull(_args.LicenseReference,
                        "license reference hasn't value on reject");

        // The cancelling state goes out before the callback and the Reject step run.
        SendUcpActivationStateChanged(LicenseProcessingState.LpCancelling);

        // OnReject is optional, and a null callback is skipped.
        _args.OnReject?.Invoke();
        Controller.ExecuteStep(Reject, _args.LicenseReference);
        return true;
    }

    public bool IsEnteredActivationCodeActivation()
    {
        // The result is true only when the reference reports a source and that source is Manual.
        // If GetActivationStringSource returns false, the && stops and source is not compared.
        return Guard.EnsureIsNotNull(_args)
                    .LicenseReference.GetActivationStringSource(out var source)
               && source == ActivationStringSource.Manual;
    }

    public bool StartMigration()
    {
        Trace.TraceInformation("Migration start requested");

        Guard.IsNotNull(_args);

        // IsDowngrade is forwarded unchanged.
        Controller.ExecuteStep(ChooseConfirmationFlowStep,
                               new ChooseConfirmationFlowArgs(
                                                              licenseReference: _args.LicenseReference,
                                                              isDowngrade: _args.IsDowngrade
                                                             ));

        return true;
    }

    /// <summary>
    /// Execute only stores the arguments, and further work happens in the handler methods.
    /// </summary>
    public void Execute(ConfirmLicenseForAnotherTierStepArgs args) => _args = args.EnsureArgumentIsNotNull();

    protected override HybridLicensingState State =>
        HybridLicensingState.MigrationWaitConfirmationForAnotherTierLicense;
}
