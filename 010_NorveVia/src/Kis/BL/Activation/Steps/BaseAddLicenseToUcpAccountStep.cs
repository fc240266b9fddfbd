using System;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode;
using NorveVia.Platform.NativeInterop.EkaI;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Shared flow that binds a license to the user's account without asking for the license
    /// agreement. It also routes prepaid-subscription responses.
    /// </summary>
    internal abstract class BaseAddLicenseToUcpAccountStep<T> : BaseLicenseToUcpAccountStep<T>, IHybridActivationSuccessHandler, IHybridActivationUcpErrorHandler
        where T : class, ILicenseReference
    {
        /// <summary>
        /// Code passed to the base error handling on Zennonix products in place of the prepaid
        /// response.
        /// </summary>
        private const int RetailToSubscriptionCodeNotSupportedOnClientSide = -1563557803;
        /// <summary>
        /// Server result that marks the code as a prepaid subscription code.
        /// </summary>
        private const int ExpectedPrepaidSubscription = -1563557802;

        [DotSecondaryBranch]
        public IScenarioStep SwitchToWaitingActivation { get; set; }

        /// <summary>
        /// Must be set for non-Zennonix products. The prepaid path throws through EnsureIsNotNull
        /// otherwise.
        /// </summary>
        public IScenarioStep<T> ProcessPrePaid { get; set; }

        public override void Execute(T licenseReference)
        {
            Guard.ArgumentIsNotNull(licenseReference);

            // need in all cases for EC
            licenseReference.ShouldShowSuccessMessage = true;

            // Must be set before the request starts, because error and success handling read it.
            LicenseReference = licenseReference;

            StartRequestWithoutAgreement();
        }

        // Note: result type is bool for ability to return from steps that return branch
        bool IHybridActivationSuccessHandler.Finish()
        {
            return Controller.Complete();
        }

        CheckInfo IHybridActivationSuccessHandler.GetLicenseInfo()
        {
            // License info is not loaded in this flow, so callers must not ask for it.
            throw new NotSupportedException();
        }

        bool IHybridActivationSuccessHandler.ShouldShowSuccessMessage()
        {
            return LicenseReference.ShouldShowSuccessMessage;
        }

        Option<RetailToSubscription> IHybridActivationSuccessHandler.GetOptionalSubscriptionContent()
        {
            return Option.None<RetailToSubscription>();
        }

        bool IHybridActivationSuccessHandler.SwitchToWaitingActivation()
        {
            return false;
        }

        UcpResultCode IHybridActivationUcpErrorHandler.GetResult()
        {
            return (UcpResultCode)LicenseReference.BindLicenseToUcpAccountError.GetValueOrDefault();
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

        protected override void ProcessAddLicenseByActivationCodeError(int result, RequestError info)
        {
            if (IsTryAddPrePaidSubscription(result))
            {
                // Zennonix products cannot take prepaid codes on the client side. The result is
                // replaced with a dedicated code so the base class shows that error.
                if (Services.ProductType.IsZennonix())
                {
                    base.ProcessAddLicenseByActivationCodeError(RetailToSubscriptionCodeNotSupportedOnClientSide, info);
                }
                else
                {
                    Controller.ExecuteStep(Guard.EnsureIsNotNull(ProcessPrePaid), LicenseReference);
                }
            }
            else
            {
                base.ProcessAddLicenseByActivationCodeError(result, info);
            }
        }

        protected bool IsTryAddPrePaidSubscription(int result)
        {
            return result == ExpectedPrepaidSubscription;
        }

        /// <summary>
        /// Sealed so derived steps cannot switch the account user during binding.
        /// </summary>
        protected sealed override bool ChangeUser()
        {
            return false;
        }

        /// <summary>
        /// Null means no separate requesting state is reported while the request runs.
        /// </summary>
        protected override HybridLicensingState? RequestingState => null;
        protected override HybridLicensingState ErrorState => HybridLicensingState.Error;
    }
}
