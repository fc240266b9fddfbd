/*
 * Routes the license reference that an earlier step may have found to one of four follow-up steps,
 * or to SearchOtherProductCode when the option is empty. The switch cases are order-sensitive: a
 * resolved trial that needs reactivation is matched first, then a resolved reference whose source
 * is not ActivationString, then any other resolved reference, then a CodeLicenseReference.
 * Receiving a value sets _codeWasFound, which OnCancelled and the activation-error fallback use to
 * decide whether to erase the stored preinstalled code. When the constructor flag is true, the
 * code-activation branches attach a fallback that marks automatic selection as failed and restarts
 * the search.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.BL.Contracts.Activation;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Providers;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class PreinstalledActivationCodeDecisionStep : ScenarioStepBase, IScenarioStep<Option<ILicenseReference>>
{
    /// <summary>
    /// Fixed at construction; when false, no ActivationErrorFallbackAction is installed and an
    /// activation error leaves the license as it is.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly bool _handleActivationError;
    
    public PreinstalledActivationCodeDecisionStep(bool handleActivationError)
    {
        _handleActivationError = handleActivationError;
    }

    public required IScenarioStep<IResolvedLicenseReference> ReactivateTrial { get; set; }
    public required IScenarioStep<IResolvedLicenseReference> LicenseAlreadyInstalled { get; set; }
    public required IScenarioStep<ILicenseReference> ActivatePreinstalledCode { get; set; }
    public required IScenarioStep SearchOtherProductCode { get; set; }

    /// <summary>
    /// Erases the stored code only when Execute received a license and the provider still reports
    /// one, then lets the base class finish cancelling.
    /// </summary>
    public override void OnCancelled()
    {
        ClearPreinstalledCode();
        base.OnCancelled();
    }
    
    public void Execute(Option<ILicenseReference> preinstalledLicense)
    {
        // This checks the Option wrapper itself; an empty option is valid and goes to the search
        // step.
        Guard.ArgumentIsNotNull(preinstalledLicense);

        if (preinstalledLicense.HasValue)
        {
            // Set before the switch, so a later cancel clears the stored code whichever branch
            // runs.
            _codeWasFound = true;
            switch (preinstalledLicense.Value)
            {
                // A resolved trial that needs reactivation lands here even if its string source
                // would also match the next case.
                case IResolvedLicenseReference resolvedLicense when NeedReactivateTrial(resolvedLicense):
                    Guard.IsNotNull(ReactivateTrial, "Invalid reactivate trial step", nameof(ReactivateTrial));
                    Trace.TraceInformation("Need reactivate trial");
                    SetScenarioFlag(ActivationScenarioFlags.ShowTrialNoUpgradeMessage);
                    Controller.ExecuteStep(ReactivateTrial, resolvedLicense);
                    break;
                // Applies only when GetActivationStringSource returns true with a source other
                // than ActivationString; the license is then treated as already installed and
                // activation is marked acquired.
                case IResolvedLicenseReference resolvedLicense
                    when resolvedLicense.GetActivationStringSource(out var stringSource) &&
                         stringSource is not ActivationStringSource.ActivationString:
                    ExecutionContext.IsActivationAcquired = true;
                    Controller.ExecuteStep(LicenseAlreadyInstalled, resolvedLicense);
                    break;
                // Remaining resolved references are those with no reported source or with an
                // ActivationString source.
                case IResolvedLicenseReference resolvedCodeLicense:
                    if (_handleActivationError)
                    {
                        // This fallback does not clear the preinstalled code, unlike the
                        // CodeLicenseReference branch below.
                        resolvedCodeLicense.ActivationErrorFallbackAction = () =>
                        {
                            ExecutionContext.IsAutomaticLicenseSelectionFailed = true;
                            Controller.ExecuteStep(SearchOtherProductCode);
                        };       // Up to try another license
                    }
                    Controller.ExecuteStep(ActivatePreinstalledCode, resolvedCodeLicense);
                    break;
                // Reached only by a CodeLicenseReference that matched none of the
                // IResolvedLicenseReference cases above.
                case CodeLicenseReference codeLicense:
                    if (_handleActivationError)
                    {
                        codeLicense.ActivationErrorFallbackAction = () =>
                        {
                            ExecutionContext.IsAutomaticLicenseSelectionFailed = true;
                            // Only codes whose source is PreInstalled are erased before retrying;
                            // codes from other sources stay stored.
                            if (codeLicense.Source == ActivationStringSource.PreInstalled)   // Clear code
                            {
                                ClearPreinstalledCode();
                            }
                            Controller.ExecuteStep(SearchOtherProductCode);
                        };       // Up to try another license
                    }
                    Controller.ExecuteStep(ActivatePreinstalledCode, codeLicense);
                    break;
                // Any other reference type falls outside this step's contract and ends the
                // scenario with an exception.
                default:
                    throw new InvalidOperationException($"Unexpected license reference {preinstalledLicense.Value}");
            }
        }
        else
        {
            Controller.ExecuteStep(SearchOtherProductCode);
        }
    }
        /// <summary>
        /// Becomes true once Execute gets a value and is never reset in this class.
        /// </summary>
        private bool _codeWasFound;

        private void ClearPreinstalledCode()
        {
            if (_codeWasFound && 
                Services.PreinstalledCodeInfoProvider.IsPreinstalledCodeAvailable())
            {
                Trace.TraceInformation("Clearing preinstalled activation code");
                Services.PreinstalledCodeWriter.ClearPreinstalledCode();
            }
        }
        
        /// <summary>
        /// Short-circuits, so the provider is queried only for trial licenses; any result other
        /// than sOk counts as no reactivation.
        /// </summary>
        private bool NeedReactivateTrial(IResolvedLicenseReference resolvedLicense)
        => 
            Utils.IsTrial(resolvedLicense.LicenseInfo) && 
            Services.TrialReactivateInfoProvider.IsNeedReactivateTrial(resolvedLicense.LicenseInfo) == ResultCode.sOk;
}
