/*
 * Asks UCP to issue a license for the account and, once issued, runs the Activate step with an
 * IssuedLicenseReference. Subclasses implement IssueLicense, which returns the issued type and an
 * optional cancellable request; both are held in fields until a callback arrives. The success and
 * failure callbacks clear the cancellable, and OnCancelled cancels whatever is still held. Errors
 * use the UcpActivationError and UcpActivationErrorRetry states. The error handler lets the user
 * retry, switch user or move to the activation-code step. The agreement type is fixed to RU.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Kis.BL.Activation.Steps
{
    internal abstract class BaseIssueAccountLicenseStep
        : BaseUcpRequestStep
        , IUcpAccountIssueLicenseCallback
        , IHybridActivationRecoverableErrorHandler
        , IHybridActivationErrorHandler
    {
        /// <summary>
        /// Defaults to a no-op step, so ChangeUser always has a step to run.
        /// </summary>
        [DotSecondaryBranch]
        public IScenarioStep SwitchUser { get; set; } = new NoneScenarioStep();

        /// <summary>
        /// Optional: when null, SwitchToEnterActivationCode returns false, but the error handler's
        /// SwitchToWaitingActivation throws through Guard.
        /// </summary>
        [DotSecondaryBranch]
        public IScenarioStep? EnterActivationCode { get; set; }

        public IScenarioStep<IssuedLicenseReference>? Activate { get; set; }

        public override void OnCancelled()
        {
            // Cancels a request still held from IssueLicense before the base cancel logic runs.
            Cancel(ref _cancellable);

            base.OnCancelled();
        }

        protected abstract ResultCode IssueLicense(out IssuedLicenseType issuedType, out ICancellable? cancellable);

        protected abstract bool ShouldSwitchToWaitingActivationOnCancel();

        #region Overriden methods

        protected sealed override BrinenoAgreementType AgreementType => BrinenoAgreementType.RU;

        protected sealed override HybridLicensingState ErrorState =>
            HybridLicensingState.UcpActivationError;

        protected sealed override HybridLicensingState RecoverableErrorState =>
            HybridLicensingState.UcpActivationErrorRetry;

        protected sealed override ResultCode StartRequestImpl()
        {
            // The issued type and cancellable are stored for use by the callbacks that follow.
            return IssueLicense(out _issuedType, out _cancellable);
        }

        protected sealed override bool ChangeUser()
        {
            return SwitchToWaitingUserState(() => Controller.ExecuteStep(SwitchUser));
        }

        protected sealed override bool SwitchToEnterActivationCode()
        {
            if (EnterActivationCode != null)
            {
                Controller.ExecuteStep(EnterActivationCode);

                return true;
            }

            return false;
        }

        #endregion

        #region IUcpAccountIssuedLicenseCallback methods

        /// <summary>
        /// Trial licenses need no tier-change confirmation; other types keep the reference's
        /// default. Activate must be set by now, or Guard throws.
        /// </summary>
        bool IUcpAccountIssueLicenseCallback.OnResult(IUcpAccountIssuedLicenseOperations requester)
        {
            _cancellable = null;

            Trace.TraceInformation($"{_issuedType} license issued");

            var result = new IssuedLicenseReference(requester, _issuedType);

            if (_issuedType == IssuedLicenseType.Trial)
                result.ChangeTierConfirmationNeeded = false;

            Controller.ExecuteStep(Guard.EnsureIsNotNull(Activate), result);

            return true;
        }

        /// <summary>
        /// The failure code goes to ReportError, which reports the error state for this step.
        /// </summary>
        bool IUcpAccountIssueLicenseCallback.OnFailure(int result)
        {
            _cancellable = null;

            ReportError(result);

            return true;
        }

        #endregion

        #region IHybridActivationRecoverableErrorHandler methods

        bool IHybridActivationRecoverableErrorHandler.Retry()
        {
            RetryRequest();

            return true;
        }

        #endregion

        #region IHybridActivationErrorHandler methods

        /// <summary>
        /// Not supported here: always returns false with a null string.
        /// </summary>
        bool IHybridActivationErrorHandler.GetActivationString(out string? activationString)
        {
            activationString = null;

            Trace.TraceError($"Method GetActivationString is not supported in {this.GetType()}");
            return false;
        }

        /// <summary>
        /// Not supported here: always returns false and leaves the source as passed in.
        /// </summary>
        bool IHybridActivationErrorHandler.GetActivationStringSource(ref ActivationStringSource activationStringsSource)
        {
            Trace.TraceError($"Method GetActivationStringSource is not supported in {this.GetType()}");
            return false;
        }

        int IHybridActivationErrorHandler.GetResult() => ErrorCode;

        bool IHybridActivationErrorHandler.SwitchToWaitingActivation()
        {
            // It is very close to 1-code activation therefore we are jumping to it
            Controller.ExecuteStep(Guard.EnsureIsNotNull(EnterActivationCode));

            return true;
        }

        bool IHybridActivationErrorHandler.SwitchUser()
        {
            return ChangeUser();
        }

        bool IHybridActivationErrorHandler.ShouldSwitchToWaitingActivationOnCancel() =>
            ShouldSwitchToWaitingActivationOnCancel();

        #endregion

        /// <summary>
        /// Set by IssueLicense and read in OnResult to build the reference.
        /// </summary>
        private IssuedLicenseType _issuedType;
        private ICancellable? _cancellable;
    }
}
