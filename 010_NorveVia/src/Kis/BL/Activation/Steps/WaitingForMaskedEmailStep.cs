/*
 * Activation step that asks the UCP service for an account's masked e-mail and routes the scenario
 * by the answer. Execute stores the license reference and either skips the request for trial codes
 * or starts it. StartRequestImpl passes this object as the callback and keeps the cancellation
 * handle. A result goes to DoneWithMaskedEmail, a failure with one of four account-data codes goes
 * to NotFound, other failures fall back to the base error handling, and cancellation aborts the
 * pending request.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Log;
using ProductCheckInfo = NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Активация учетной записью. Запрос маскированного адреса e-mail.
    /// </summary>
    internal sealed class WaitingForMaskedEmailStep : BaseUcpRequestStep, IScenarioStep<IResolvedLicenseReference>, IUcpAccountMaskedEmailCallback
    {
        /// <summary>
        /// Starts as a NoneLicenseReference so the field, and LicenseInfo read through it, is never
        /// null before Execute runs.
        /// </summary>
        private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();
        /// <summary>
        /// Handle of the pending masked-email request; set by StartRequestImpl and cleared by both
        /// callbacks.
        /// </summary>
        private ICancellable? _cancellable;
        
        public required IScenarioStep<IResolvedLicenseReference> Done { get; set; }
        public required IScenarioStep<IResolvedLicenseReference> NotFound { get; set; }
        public required IScenarioStep<(IResolvedLicenseReference, string)> DoneWithMaskedEmail { get; set; }
        public required IScenarioStep EnterActivationCode { get; set; }

        public void Execute(IResolvedLicenseReference licenseReference)
        {
            Guard.ArgumentIsNotNull(licenseReference);

            _licenseReference = licenseReference;

            // The cast requires LicenseInfo to be a product CheckInfo; any other type throws
            // InvalidCastException here.
            ProductCheckInfo activationCheckInfo = (ProductCheckInfo)_licenseReference.LicenseInfo;
            Trace.TraceDebug($"{nameof(WaitingForMaskedEmailStep)}.{nameof(Execute)}, IsAccountBased: {activationCheckInfo.KeyInfo.IsAccountBased}, tierId: {_licenseReference.LicenseInfo.ProductTierId}");

            // A reference whose activation string came from a trial code bypasses the e-mail
            // request and goes straight to Done.
            if (licenseReference.GetActivationStringSource(out ActivationStringSource activationStringSource)
                && activationStringSource == ActivationStringSource.TrialCode)
            {
                Trace.TraceInformation("Has trial code. Proceeding to normal activation");
                Controller.ExecuteStep(Done, licenseReference);
            }
            else
            {
                StartRequest();
            }
        }

        public sealed override void OnCancelled()
        {
            Cancel(ref _cancellable);
            base.OnCancelled();
        }

        protected override HybridLicensingState? RequestingState => HybridLicensingState.WaitMaskedEmail;

        protected override BrinenoAgreementType AgreementType => BrinenoAgreementType.Lite;

        protected override CheckInfo LicenseInfo => _licenseReference.LicenseInfo;

        protected override bool ShowAgreementIntroduction => true;

        /// <summary>
        /// Changing user continues to Done with the stored reference rather than to a separate
        /// step.
        /// </summary>
        protected override bool ChangeUser()
        {
            Controller.ExecuteStep(Done, _licenseReference);
            return true;
        }

        protected override bool SwitchToEnterActivationCode()
        {
            Controller.ExecuteStep(EnterActivationCode);
            return true;
        }

        protected override ResultCode StartRequestImpl()
        {
            Trace.TraceInformation($"Try to get masked email for {_licenseReference}");
            // This step is the callback, so the outcome arrives through OnResult or OnFailure.
            return _licenseReference.GetMaskedEmail(Services, this, out _cancellable);
        }

        protected override void ReportError(int result)
        {
            // These four codes are treated as "masked e-mail not found", and activation continues
            // via NotFound with the same reference. For example, UcpResultAccountDataDamaged takes
            // this path, while any other code goes to base.ReportError.
            switch ((UcpResultCode)result)
            {
                case UcpResultCode.Fail:
                case UcpResultCode.UcpResultAppDataMissed:
                case UcpResultCode.UcpResultAccountDataDamaged:
                case UcpResultCode.UcpResultAccountDataInvalid:
                    Trace.TraceInformation("Masked email not found, process normal activation");
                    Controller.ExecuteStep(NotFound, _licenseReference);
                    break;
                default:
                    base.ReportError(result);
                    break;
            }
        }

        private bool ReportSuccess(string maskedEmail)
        {
            _cancellable = null;
            Trace.TraceError($"Get masked request successed: {maskedEmail}");
            Controller.ExecuteStep(DoneWithMaskedEmail, (_licenseReference, maskedEmail));
            return true;
        }

        private bool ReportFailure(int result)
        {
            _cancellable = null;
            Trace.TraceError($"Get masked request failed: 0x{result:X}");
            ReportError(result);
            return true;
        }

        bool IUcpAccountMaskedEmailCallback.OnResult(string maskedEmail) =>
            ReportSuccess(maskedEmail);
        bool IUcpAccountMaskedEmailCallback.OnFailure(int result) =>
            ReportFailure(result);
    }
}
