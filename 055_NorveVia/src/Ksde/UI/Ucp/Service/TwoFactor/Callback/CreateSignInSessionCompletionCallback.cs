/*
 * Completion callback for creating a two-factor sign-in session. It turns the native session into
 * a SignInSession for the shared UI layer. The constructor checks that no dependency is null and
 * stores them all. MakeSession, the override supplied to the base class, checks that the native
 * session is the UCP kind. It then builds the SignInSession with those same dependencies. The
 * three Func parameters are stored as delegates and never invoked here. The session receives the
 * factories themselves, not a client or subscription built in advance. The base class receives the
 * caller's ICreateSessionCallback.
 */
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;
using System;
using ISignInSession = NorveVia.UI.Core.Shared.Ucp.ISignInSession;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback
{
    public sealed class CreateSignInSessionCompletionCallback : CreateSignInSessionCompletionCallbackBase
    {
        public CreateSignInSessionCompletionCallback(NorveVia.UI.Core.Shared.Ucp.ICreateSessionCallback<UcpCaptchaParameters, ISignInSession> callback,
            DeanonymizationService deanonymizationService,
            IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
            Func<IUcpClient> ucpClientFactory,
            Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription,
            Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription) : base(callback)
        {
            // Each EnsureArgumentIsNotNull call returns its argument, so checking and assigning
            // happen in one step.
            _deanonymizationService = Guard.EnsureArgumentIsNotNull(deanonymizationService);
            _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
            _ucpClientFactory = Guard.EnsureArgumentIsNotNull(ucpClientFactory);
            _ucpAccountStatusEventSubscription = Guard.EnsureArgumentIsNotNull(ucpAccountStatusEventSubscription);
            _ucpConnectionStatusEventSubscription = Guard.EnsureArgumentIsNotNull(ucpConnectionStatusEventSubscription);
        }

        protected override ISignInSession MakeSession(NorveVia.Platform.NativeInterop.Eka.Ucp.ISignInSession nativeSession)
        {
            // The native session must implement IUcpSignInSession. Any other type is rejected by
            // the guard before a session is built.
            IUcpSignInSession ucpNativeSession = Guard.EnsureIsInstanceOfType<IUcpSignInSession>(nativeSession);
            // Every session made by this callback shares the same DeanonymizationService and
            // result-code converter.
            return new SignInSession(ucpNativeSession,
                _deanonymizationService,
                _ucpResultCodeConverter,
                _ucpClientFactory,
                _ucpAccountStatusEventSubscription,
                _ucpConnectionStatusEventSubscription);
        }

        private readonly DeanonymizationService _deanonymizationService;
        private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;
        private readonly Func<IUcpClient> _ucpClientFactory;
        private readonly Func<UcpAccountStatusEventSubscription> _ucpAccountStatusEventSubscription;
        private readonly Func<UcpConnectionStatusEventSubscription> _ucpConnectionStatusEventSubscription;
    }
}
