/*
 * Completion callback for creating a two-factor sign-up session. It mirrors the sign-in callback
 * but produces SignUpSession objects. The constructor checks each dependency for null and stores
 * it. MakeSession requires the native session to be IUcpSignUpSession and wraps it in a
 * SignUpSession. That session gets the deanonymization service, the result-code converter and
 * three factory delegates. The factories are passed through uninvoked, so creating clients and
 * subscriptions is left to the session. The caller's ICreateSessionCallback goes to the base
 * class.
 */
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;
using System;
using ISignUpSession = NorveVia.UI.Core.Shared.Ucp.ISignUpSession;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback
{
    public sealed class CreateSignUpSessionCompletionCallback : CreateSignUpSessionCompletionCallbackBase
    {
        private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;
        private readonly DeanonymizationService _deanonymizationService;
        private readonly Func<IUcpClient> _ucpClientFactory;
        private readonly Func<UcpAccountStatusEventSubscription> _ucpAccountStatusEventSubscription;
        private readonly Func<UcpConnectionStatusEventSubscription> _ucpConnectionStatusEventSubscription;

        public CreateSignUpSessionCompletionCallback(NorveVia.UI.Core.Shared.Ucp.ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession> callback,
            DeanonymizationService deanonymizationService,
            IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
            Func<IUcpClient> ucpClientFactory,
            Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription,
            Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription) : base(callback)
        {
            // The guard returns the checked value, so a null dependency stops construction before
            // any field is set from it.
            _deanonymizationService = Guard.EnsureArgumentIsNotNull(deanonymizationService);
            _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
            _ucpClientFactory = Guard.EnsureArgumentIsNotNull(ucpClientFactory);
            _ucpAccountStatusEventSubscription = Guard.EnsureArgumentIsNotNull(ucpAccountStatusEventSubscription);
            _ucpConnectionStatusEventSubscription = Guard.EnsureArgumentIsNotNull(ucpConnectionStatusEventSubscription);
        }

        protected override ISignUpSession MakeSession(NorveVia.Platform.NativeInterop.Eka.Ucp.ISignUpSession nativeSession)
        {
            // The instance-of-type check rejects any native sign-up session that is not a UCP one.
            // This uses the argument form of the guard, where the sign-in callback uses
            // EnsureIsInstanceOfType.
            IUcpSignUpSession ucpNativeSession = Guard.EnsureArgumentIsInstanceOfType<IUcpSignUpSession>(nativeSession);
            // The factory delegates are passed on as delegates, so the sign-up session decides
            // when to create a client or subscription.
            return new SignUpSession(ucpNativeSession,
                _deanonymizationService,
                _ucpResultCodeConverter,
                _ucpClientFactory,
                _ucpAccountStatusEventSubscription,
                _ucpConnectionStatusEventSubscription);
        }
    }
}
