using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Ucp.Services;
using NorveVia.UI.Framework.UiKit.Navigation;
using Captcha = NorveVia.UI.Core.Ucp.Captcha;
using IActivationAware = NorveVia.UI.Common.IActivationAware;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor
{
    /// <summary>
    /// A step (or the whole) of a UCP wizard: activated and deactivated by the wizard as its state
    /// changes, told of back navigation, retries and the session's start and errors. Every
    /// callback only traces, so a derived step overrides just the ones it reacts to.
    /// </summary>
    public abstract class UcpWizardViewModelBase : NavigatableViewModel, IActivationAware
    {
        public NavigationOptions Options { get; } = new();

        public override void BuildOptions(NavigationOptionsBuilder builder)
        {
            builder.CopyFrom(Options);
        }

        public virtual void Activate() => TraceCall(nameof(Activate));

        public virtual void Deactivate() => TraceCall(nameof(Deactivate));

        public virtual void OnNavigatingBack(object sender, NavigationEventArgs e) => TraceCall(nameof(OnNavigatingBack));

        public virtual void OnRetry() => TraceCall(nameof(OnRetry));

        public virtual void OnSessionCreated() => TraceCall(nameof(OnSessionCreated));

        public virtual void OnSessionError(UcpResultCode resultCode) => TraceCall($"{nameof(OnSessionError)} {resultCode}");

        protected void TraceCall(string message) => Tracer.TraceInformation($"{GetType().Name}.{message}");
    }

    /// <summary>
    /// A wizard step that also hears the captcha side of a session over one kind of account data.
    /// </summary>
    public abstract class UcpWizardViewModelBase<TAccountData> : UcpWizardViewModelBase, IUcpSessionUserCallback<TAccountData, UcpResultCode>
        where TAccountData : UcpAccountData
    {
        public virtual void OnCaptchaError(TAccountData accountData, UcpResultCode resultCode) => TraceCall($"{nameof(OnCaptchaError)} {resultCode}");

        public virtual void OnCaptchaRequired(TAccountData accountData, Captcha captcha, UcpResultCode resultCode) => TraceCall($"{nameof(OnCaptchaRequired)} {resultCode}");

        public virtual void OnCaptchaRenewalError(UcpResultCode resultCode) => TraceCall($"{nameof(OnCaptchaRenewalError)} {resultCode}");
    }
}
