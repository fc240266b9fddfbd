/*
 * Chooses how a resolved license reaches UCP. Account-based keys go to AlreadyConnected or
 * ConnectToUcp depending on the current connection, and all other keys go to SkipUcpConnection. In
 * the ReactivateTrial scenario a confirmation is inserted in one of two ways. Normally the step
 * reports Confirming at once and waits for Confirm or Discard. With
 * ShowConfirmationOnProgressDialog it registers itself as a state pipeline action, continues
 * immediately, and shows the confirmation only when the first state that is not a progress state
 * arrives. _licenseReference, _isConfirmed and _confirmingState are shared by these paths and
 * reset on every Execute.
 */
using System;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class ReactivationDecisionStep
    : MandatoryScenarioStepBase, IScenarioStep<IResolvedLicenseReference>, IHybridActivationConfirmingHandler, IHybridLicensingStatePiplineAction
{
    public required IScenarioStep<IResolvedLicenseReference> ConnectToUcp { get; init; }
    public required IScenarioStep<IResolvedLicenseReference> AlreadyConnected { get; init; }
    public required IScenarioStep<IResolvedLicenseReference> SkipUcpConnection { get; init; }

    public void Execute(IResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        _licenseReference = licenseReference;

        // Resetting here keeps a confirmation or a saved state from an earlier run from leaking
        // into this one.
        _isConfirmed = false;
        _confirmingState = default;
        
        if (_licenseReference.LicenseInfo.KeyInfo.IsAccountBased)
        {
            // Set for account-based keys in every scenario, not only for reactivation.
            SetScenarioFlag(ActivationScenarioFlags.ShowTrialNoUpgradeMessage);
        }

        if (ExecutionContext.ActivationContext.Scenario == ActivationScenarioType.ReactivateTrial)
        {
            if (HasScenarioFlag(ActivationScenarioFlags.ShowConfirmationOnProgressDialog))
            {
                Trace.TraceInformation("Postpone reactivation confirmation in silent mode");
                // Registration lets the pipeline method below intercept states that later steps
                // report, while execution carries on without waiting.
                ExecutionContext.RegisterStatePipelineAction(this);
                ContinueExecution();
            }
            else
            {
                // Execution stops here; Confirm resumes it through ContinueExecution, and Discard
                // cancels it.
                ReportState(HybridLicensingState.Confirming, this);
            }
        }
        else
        {
            ContinueExecution();
        }
    }
    
    #region Handling code

    /// <summary>
    /// Placeholder until Execute assigns the real reference.
    /// </summary>
    private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();

    private void ContinueExecution()
    {
        if (_licenseReference.LicenseInfo.KeyInfo.IsAccountBased)
        {
            // Try UCP OOB first
            if (Services.IsConnectedToUcp())
            {
                // The connection is checked when execution continues, which may be after the user
                // confirms.
                Controller.ExecuteStep(AlreadyConnected, _licenseReference);
            }
            else
            {
                Controller.ExecuteStep(ConnectToUcp, _licenseReference);
            }
        }
        else
        {
            // Nothing to check
            Controller.ExecuteStep(SkipUcpConnection, _licenseReference);
        }
    }

    /// <summary>
    /// Once true, the pipeline passes every state through unchanged.
    /// </summary>
    private bool _isConfirmed;

    #endregion Handling code

    #region IHybridActivationConfirmingHandler implementation

    private (HybridLicensingState state, IHybridActivationHandler handler)? _confirmingState;

    /// <summary>
    /// With a saved state (silent path), execution has already run, so the held state is replayed
    /// with its original handler. Without one (dialog path), execution starts now. Both cases
    /// return true.
    /// </summary>
    bool IHybridActivationConfirmingHandler.Confirm()
    {
        if (_confirmingState is var (state, handler))
        {
            _isConfirmed = true;
            ReportState(state, handler);
        }
        else
        {
            ContinueExecution();
        }
        
        return true;
    }

    /// <summary>
    /// Marks the step as confirmed so that states reported during cancellation pass through instead
    /// of being intercepted again.
    /// </summary>
    bool IHybridActivationConfirmingHandler.Discard()
    {
        _isConfirmed = true;
        Controller.Cancel();
        return true;
    }

    void IHybridActivationConfirmingHandler.GetConfirmationReason(out ActivationConfirmationReason reason)
        => reason = ActivationConfirmationReason.ReactivateTrial;

    #endregion IHybridActivationConfirmingHandler implementation
    
    #region IHybridLicensingStatePiplineAction implementation
    /// <summary>
    /// Before confirmation, Activated, Connecting and any state for which Utils.IsProgressState
    /// returns true pass unchanged. For example, a non-progress state arriving first is saved and
    /// replaced by Confirming with this step as its handler. After Confirm, the saved state is
    /// reported and all later states pass straight through.
    /// </summary>
    void IHybridLicensingStatePiplineAction.ReportState(
        HybridLicensingState state,
        IHybridActivationHandler? handler,
        Action<HybridLicensingState, IHybridActivationHandler?> nextAction)
    {
        if (_isConfirmed)
        {
            nextAction(state, handler);
            return;
        }
        
        switch (state)
        {
            case HybridLicensingState.Activated:
            case HybridLicensingState.Connecting:
            {
                nextAction(state, handler);
                return;
            }
            default:
            {
                if (Utils.IsProgressState(state))
                {
                    nextAction(state, handler);
                    return;
                }
                break;
            }
        }

        // Other states, reveal confirmation, save state for further rendering
        Trace.TraceInformation($"Revealing reactivation confirmation before {state} ({handler})");
        
        // Each intercepted state overwrites the previous one, so only the latest is replayed on
        // Confirm.
        _confirmingState = (state, handler);
        
        nextAction(HybridLicensingState.Confirming, this);
    }
    #endregion IHybridLicensingStatePiplineAction implementation
}
