/*
 * Completion callback for creating a sign-in session. The base class receives the native session
 * and calls MakeSession to turn it into the UI-level ISignInSession. MakeSession requires the
 * native object to implement IUcpSignInSession. It then builds a SignInSession from that object,
 * the token-registration service, the result-code converter and a tracer for the sign-in session
 * component.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
    public sealed class CreateSignInSessionCompletionCallback : CreateSignInSessionCompletionCallbackBase
    {
        private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;
        private readonly IUcpRegistrationByTokenService _registrationByTokenService;

        public CreateSignInSessionCompletionCallback(
            NorveVia.UI.Core.Shared.Ucp.ICreateSessionCallback<UcpCaptchaParameters, NorveVia.UI.Core.Shared.Ucp.ISignInSession> callback,
            IUcpRegistrationByTokenService registrationByTokenService,
            IUcpResultCode<UcpResultCode> ucpResultCodeConverter)
                : base(callback)
        {
            // Both dependencies are null-checked once here and shared by every session that
            // MakeSession builds.
            _registrationByTokenService = Guard.EnsureArgumentIsNotNull(registrationByTokenService);
            _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
        }

        protected override NorveVia.UI.Core.Shared.Ucp.ISignInSession MakeSession(NorveVia.Platform.NativeInterop.Eka.Ucp.ISignInSession nativeSession)
        {
            // SignInSession needs the IUcpSignInSession view of the native object, not just the
            // native ISignInSession interface, so the guard checks the type and returns it typed.
            var typedNativeSession = Guard.EnsureIsInstanceOfType<IUcpSignInSession>(nativeSession);
            var tracer = ComponentTracer.Get(
                "UcpRegistrationChat",
                "SignInSession");

            return new SignInSession(
                typedNativeSession,
                _registrationByTokenService,
                _ucpResultCodeConverter,
                tracer);
        }
    }
}
