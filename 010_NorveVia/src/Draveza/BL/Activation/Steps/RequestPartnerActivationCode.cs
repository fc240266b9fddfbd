/*
 * Obtains a partner licence through single sign-on and hands its activation code to the
 * ActivateSsoLicense step. Execute first checks the SSO sign-on type. With none, it goes straight
 * to SsoDisabled. Otherwise it attaches handlers to the partner-licence registration events and
 * starts the request, whose outcome arrives through those events rather than through a callback.
 * Success builds a code reference tagged as coming from the SSO partner payload, errors go to
 * ReportError, and Cleanup detaches the handlers.
 */
using NorveVia.Kis.BL.Activation.Steps.ProductCodes;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;

#nullable enable
namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class RequestPartnerActivationCode : BaseUcpRequestStep, IScenarioStep
{
    public required IScenarioStep SsoDisabled { get; init; }

    public required IScenarioStep<CodeLicenseReference> ActivateSsoLicense { get; init; }

    public IScenarioStep SwitchUser { get; set; }

    public required IScenarioStep EnterActivationCode { get; init; }

    public void Execute()
    {
        PartnerSignOnType partnerSignOnType = Services.PartnerSignOnManager.GetSignOnType();
        if (partnerSignOnType == PartnerSignOnType.None)
        {
            Trace.TraceDebug("SSO is disabled");
            Controller.ExecuteStep(SsoDisabled);
        }
        else
        {
            Trace.TraceInformation("SSO is enabled, registering partner license");
            // Handlers are attached before the request starts, so a success or error event raised
            // by it finds them in place.
            SubscribeEvents();
            StartRequest();
        }
    }

    public override void Cleanup()
    {
        // Handlers are removed here even when Execute took the SSO-disabled branch and never
        // attached them.
        UnsubscribeEvents();
        base.Cleanup();
    }

    protected sealed override BrinenoAgreementType AgreementType => BrinenoAgreementType.TrialLicenses;

    protected sealed override bool ChangeUser() =>
        SwitchToWaitingUserState(() => Controller.ExecuteStep(SwitchUser));

    protected override bool SwitchToEnterActivationCode()
    {
        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }

    /// <summary>
    /// Returns only the start status; the registered licence itself comes back through the success
    /// event.
    /// </summary>
    protected override ResultCode StartRequestImpl() => Services.UcpPartnerFacade.RegisterPartnerLicense();

    private void OnLicenseRegistered(PartnerLicenseInfo licenseInfo)
    {
        // The activation code reaches the trace only through Utils.GetActivationCodeTrace.
        Trace.TraceInformation($"Partner license registered: {licenseInfo.LicenseId}, {Utils.GetActivationCodeTrace(licenseInfo.ActivationCode)}");
        var codeLicenseReference = new CodeLicenseReference(licenseInfo.ActivationCode, ActivationStringSource.SsoPartnerPayload);
        Controller.ExecuteStep(ActivateSsoLicense.EnsureIsNotNull(nameof(ActivateSsoLicense)), codeLicenseReference);
    }

    private void SubscribeEvents()
    {
        Services.RegisterPartnerLicenseEvent2Subscription.OnRegisterPartnerLicenseErrorEvent += ReportError;
        Services.RegisterPartnerLicenseEvent2Subscription.OnRegisterPartnerLicenseSuccessEvent += OnLicenseRegistered;
    }

    private void UnsubscribeEvents()
    {
        Services.RegisterPartnerLicenseEvent2Subscription.OnRegisterPartnerLicenseErrorEvent -= ReportError;
        Services.RegisterPartnerLicenseEvent2Subscription.OnRegisterPartnerLicenseSuccessEvent -= OnLicenseRegistered;
    }
}
