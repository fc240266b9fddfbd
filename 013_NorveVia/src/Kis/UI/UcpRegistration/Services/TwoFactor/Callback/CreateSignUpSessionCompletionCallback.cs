/*
 * Completion callback for creating a sign-up session. The base class receives the native session
 * and calls MakeSession. MakeSession checks that the session implements IUcpSignUpSession and
 * wraps it in a SignUpSession, together with the result-code converter and the token-registration
 * service kept from the constructor.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
    public sealed class CreateSignUpSessionCompletionCallback : CreateSignUpSessionCompletionCallbackBase
    {
        private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;
        private readonly IUcpRegistrationByTokenService _registrationByTokenService;

        public CreateSignUpSessionCompletionCallback(
            NorveVia.UI.Core.Shared.Ucp.ICreateSessionCallback<UcpCaptchaParameters, NorveVia.UI.Core.Shared.Ucp.ISignUpSession> callback,
            IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
            IUcpRegistrationByTokenService registrationByTokenService)
                : base(callback)
        {
            _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
            _registrationByTokenService = Guard.EnsureArgumentIsNotNull(registrationByTokenService);
        }

        protected override NorveVia.UI.Core.Shared.Ucp.ISignUpSession MakeSession(NorveVia.Platform.NativeInterop.Eka.Ucp.ISignUpSession nativeSession)
        {
            var typedNativeSession = Guard.EnsureArgumentIsInstanceOfType<IUcpSignUpSession>(nativeSession);

            // No tracer is passed here; SignUpSession takes the typed session, the converter and
            // the registration service, in that order.
            return new SignUpSession(typedNativeSession, _ucpResultCodeConverter, _registrationByTokenService);
        }
    }
}
