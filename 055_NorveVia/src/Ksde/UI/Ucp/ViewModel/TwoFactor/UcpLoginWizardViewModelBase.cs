/*
 * Acts as a base for the UCP login and registration wizards by implementing the extended
 * login-session callback interface with methods that each only record their own name through
 * TraceCall. Derived wizards override just the callbacks they react to; the rest stay as
 * trace-only no-ops. Because every handler here is trivial, a derived class that does not override
 * a callback gets a logged but otherwise ignored event.
 */
#nullable enable

using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Ksde.UI.Ucp.Service.TwoFactor;
using NorveVia.Ksde.UI.Ucp.ViewModel.Login;
using SecretCodeParams = NorveVia.UI.Core.Shared.Ucp.SecretCodeParams;
using AuthFactorParams = NorveVia.UI.Core.Shared.Ucp.AuthFactorParams;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;

#region public abstract class UcpLoginWizardViewModelBase : UcpWizardViewModelBase, IUcpLoginSessionCallbackExtended

/// <summary>
/// Every callback below does nothing beyond TraceCall with its own method name, so the trace shows
/// which session events reached a wizard even when no override handles them.
/// </summary>
public abstract class UcpLoginWizardViewModelBase : UcpWizardViewModelBase, IUcpLoginSessionCallbackExtended
{
    #region IUcpLoginSessionCallback members

    public virtual void OnLogin(UcpLoginData loginData) => TraceCall(nameof(OnLogin));
    public virtual void OnRegionSelectionChanged(UcpRegionViewModel regionVm) => TraceCall(nameof(OnRegionSelectionChanged));

    public virtual void OnLoginCompleted() => TraceCall(nameof(OnLoginCompleted));
    public virtual void OnWrongCredentials(UcpResultCode resultCode) => TraceCall(nameof(OnWrongCredentials));
    /// <summary>
    /// The plain and the "2" variants of the secret-code callbacks carry SecretCodeParams and
    /// AuthFactorParams respectively, so a derived class may need to override both forms to see
    /// every secret-code request or renewal.
    /// </summary>
    public virtual void OnSecretCodeRequired(UcpLoginData loginData, SecretCodeParams secretCode) => TraceCall(nameof(OnSecretCodeRequired));
    public virtual void OnSecretCodeRequired2(UcpLoginData loginData, AuthFactorParams authFactor) => TraceCall(nameof(OnSecretCodeRequired2));
    public virtual void OnSecretCodeRenewed(SecretCodeParams secretCode) => TraceCall(nameof(OnSecretCodeRenewed));
    public virtual void OnSecretCodeRenewed2(AuthFactorParams authFactor) => TraceCall(nameof(OnSecretCodeRenewed2));
    public virtual void OnWrongSecretCode(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode) => TraceCall(nameof(OnWrongSecretCode));
    public virtual void OnSecretCodeError(UcpLoginData loginData, SecretCodeParams secretCode, UcpResultCode resultCode) => TraceCall(nameof(OnSecretCodeError));
    public virtual void OnSecretCodeRenewalError(UcpResultCode resultCode) => TraceCall(nameof(OnSecretCodeRenewalError));
    public virtual void OnBrinenoAgreementRequested(ISingleSignOnBrinenoAgreementController brinenoAgreementController) => TraceCall(nameof(OnBrinenoAgreementRequested));

    #endregion
    #region IUcpSignSessionBaseCallback members

    public virtual void OnUisTokenReceived() => TraceCall(nameof(OnUisTokenReceived));

    #endregion
    #region IUcpSingleSignOnCallback<UcpResultCode> members

    public virtual void OnError(IdentityProviderId identityProviderId, UcpResultCode resultCode) => TraceCall(nameof(OnError));

    public virtual void OnProfileCreateRequested(IdentityProviderId identityProviderId,
        ISingleSignOnProfileCreateController profileCreateController) =>
        TraceCall(nameof(OnProfileCreateRequested));

    #endregion
    #region IUcpRegisterSessionCallback members

    public virtual void OnRegistered() => TraceCall(nameof(OnRegistered));

    /// <summary>
    /// This captcha callback sits among the register-session members but is named for login;
    /// derived wizards override it separately from any registration captcha handler they define.
    /// </summary>
    public virtual void OnLoginCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode) =>
        TraceCall(nameof(OnLoginCaptchaRequired));


    #endregion
    #region IUcpLoginSessionCallbackExtended

    public virtual void OnSingleSignOnStarted(IdentityProviderId id) => TraceCall(nameof(OnSingleSignOnStarted));
    public virtual void OnRegionSelected(string userRegion, string userLocale) => TraceCall(nameof(OnRegionSelected));
    public virtual void OnRegionListError(UcpResultCode resultCode) => TraceCall(nameof(OnRegionListError));

    public virtual void OnSingleSignSessionIsInitialized() =>
        TraceCall(nameof(OnSingleSignSessionIsInitialized));

    /// <summary>
    /// Unlike every other callback here, this one is not virtual, so derived wizards cannot replace
    /// its trace-only behaviour.
    /// </summary>
    public void OnChangeAuthFactorError(UcpResultCode resultCode) => TraceCall(nameof(OnChangeAuthFactorError));

    #endregion
}

#endregion
