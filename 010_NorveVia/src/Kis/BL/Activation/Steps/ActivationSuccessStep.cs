/*
 * Completes a successful activation. Execute(IResolvedLicenseReference) stores the license info,
 * decides whether a success message is shown, reports Successed to UCP, and then either runs
 * RequestOptionalSubscriptionIpm or reports Completed at once. The Option overload of Execute,
 * when called, stores the IPM content and reports Completed. The success-handler methods read the
 * stored license info, flag and content, and Finish completes the controller.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Kis.BL.Activation.Steps
{
    internal sealed class ActivationSuccessStep : ScenarioStepBase, IScenarioStep<IResolvedLicenseReference>, IHybridActivationSuccessHandler, IScenarioStep<Option<RetailToSubscription>>
    {
        private CheckInfo _checkInfo;
        private bool _shouldShowSuccessMessage;
        /// <summary>
        /// Stays None unless the Option overload of Execute supplies content, so
        /// GetOptionalSubscriptionContent returns None when no IPM query ran.
        /// </summary>
        private Option<RetailToSubscription> _ipmContent = Option.None<RetailToSubscription>();

        public IScenarioStep RequestOptionalSubscriptionIpm { get; set; }

        public void Execute(IResolvedLicenseReference licenseReference)
        {
            Guard.ArgumentIsNotNull(licenseReference);
            _checkInfo = licenseReference.LicenseInfo;
            var isTfuScenario = Services.IsTfuScenario();
            // The reference's request to show the message is overridden in the TFU scenario or for
            // an expired license. For example, true from the reference, no TFU and
            // InvalidReason.Expired gives false.
            _shouldShowSuccessMessage = licenseReference.ShouldShowSuccessMessage && !isTfuScenario
                && _checkInfo.InvalidReason != InvalidReason.Expired;
            SendUcpActivationStateChanged(LicenseProcessingState.Successed);
            Trace.TraceInformation(
                $"ShouldShowSuccessMessage: {_shouldShowSuccessMessage}, arg={licenseReference.ShouldShowSuccessMessage}, isTfuScenario={isTfuScenario}, invalidReason={_checkInfo.InvalidReason}");

            // The IPM step runs only when it is configured and the license is chargeable, not a
            // subscription and not a trial opt-out; in every other case Completed is reported
            // here.
            if (RequestOptionalSubscriptionIpm != null && IsNeedQueryIpm())
            {
                Controller.ExecuteStep(RequestOptionalSubscriptionIpm);
            }
            else
            {
                ReportState(HybridLicensingState.Completed, this);
            }
        }

        // Note: result type is bool for ability to return from steps that return branch
        bool IHybridActivationSuccessHandler.Finish()
        {
            return Controller.Complete();
        }

        CheckInfo IHybridActivationSuccessHandler.GetLicenseInfo()
        {
            // The guard checks that Execute has already stored the license info before the handler
            // reads it.
            return Guard.EnsureIsNotNull(_checkInfo);
        }

        bool IHybridActivationSuccessHandler.ShouldShowSuccessMessage()
        {
            return _shouldShowSuccessMessage;
        }

        public Option<RetailToSubscription> GetOptionalSubscriptionContent()
        {
            return _ipmContent;
        }

        public void Execute(Option<RetailToSubscription> ipmContent)
        {
            // Replaces any earlier content and reports Completed, just as the no-IPM path of the
            // other Execute does.
            Guard.ArgumentIsNotNull(ipmContent);
            _ipmContent = ipmContent;
            Trace.TraceInformation($"Ipm content presents - {_ipmContent.HasValue}");
            ReportState(HybridLicensingState.Completed, this);
        }

        bool IHybridActivationSuccessHandler.SwitchToWaitingActivation()
        {
            // This step has no waiting-activation branch, so it always reports that no switch
            // happened.
            return false;
        }

        private bool IsNeedQueryIpm()
        {
            // The guard covers the first read of _checkInfo; the two later checks on the same
            // field rely on it.
            var result = Guard.EnsureIsNotNull(_checkInfo).IsLicenseChargable() && !_checkInfo.IsSubscription() && !_checkInfo.IsTrialOptOut();
            return result;
        }
    }
}
