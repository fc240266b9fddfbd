/*
 * Ends the add-code-to-account flow. Execute stores the license reference and reports Error when
 * the reference carries a bind-to-UCP-account error, or Completed otherwise. The success and UCP
 * error handler interfaces both answer from that stored reference. Both
 * switch-to-waiting-activation methods run the optional SwitchToWaitingActivation step and return
 * true, or log an error and return false when it is not set.
 */
using System;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.BL.Activation.Steps
{
    internal sealed class AddCodeToMyKFinishedStep : ScenarioStepBase, IScenarioStep<ILicenseReference>, IHybridActivationSuccessHandler, IHybridActivationUcpErrorHandler
    {
        /// <summary>
        /// Starts as a NoneLicenseReference, so the field is not null before Execute runs.
        /// </summary>
        private ILicenseReference _licenseReference = new NoneLicenseReference();
        /// <summary>
        /// Never assigned after construction, so the success handler always receives None.
        /// </summary>
        private readonly Option<RetailToSubscription> _ipmContent = Option.None<RetailToSubscription>();

        [DotSecondaryBranch]
        public IScenarioStep SwitchToWaitingActivation { get; set; }

        public void Execute(ILicenseReference licenseReference)
        {
            _licenseReference = licenseReference;
            // Whether the state is Error or Completed depends only on whether a bind error value
            // is present.
            ReportState(licenseReference.BindLicenseToUcpAccountError.HasValue
                    ? HybridLicensingState.Error
                    : HybridLicensingState.Completed, this);
        }

        // Note: result type is bool for ability to return from steps that return branch
        bool IHybridActivationSuccessHandler.Finish()
        {
            return Controller.Complete();
        }

        CheckInfo IHybridActivationSuccessHandler.GetLicenseInfo()
        {
            // This step keeps no CheckInfo, so any request for license info throws.
            throw new NotSupportedException();
        }

        bool IHybridActivationSuccessHandler.ShouldShowSuccessMessage()
        {
            // Always true, so the success message is shown on every completion of this step.
            return true;
        }

        Option<RetailToSubscription> IHybridActivationSuccessHandler.GetOptionalSubscriptionContent()
        {
            return _ipmContent;
        }

        bool IHybridActivationSuccessHandler.SwitchToWaitingActivation()
        {
            if (SwitchToWaitingActivation != null)
            {
                Controller.ExecuteStep(SwitchToWaitingActivation);
                return true;
            }

            Trace.TraceError("Command SwitchToWaitingActivation is not available");
            return false;
        }

        UcpResultCode IHybridActivationUcpErrorHandler.GetResult()
        {
            // The nullable error is cast to UcpResultCode; when no error is present,
            // GetValueOrDefault gives 0, which is then cast.
            return (UcpResultCode)_licenseReference.BindLicenseToUcpAccountError.GetValueOrDefault();
        }

        bool IHybridActivationUcpErrorHandler.SwitchToWaitingActivation()
        {
            // Note: if we because of changing hybrid licensing scheme will need to switch to ActivationStep to ask code and enter it here,
            // change return value to false
            if (SwitchToWaitingActivation != null)
            {
                Controller.ExecuteStep(SwitchToWaitingActivation);
                return true;
            }

            Trace.TraceError("Command SwitchToWaitingActivation is not available");
            return false;
        }
    }
}
