/*
 * Receives the native result of creating a sign-up session and passes it on to a UI-core session
 * callback. A non-zero result code is reported through SessionCreationError. A zero code wraps the
 * native session in a SignUpSession, which gets the deanonymization service and the three
 * factories, and sends it along with a Captcha built from the session parameters. Both paths
 * return true to the native caller.
 */
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using EkaInterface = NorveVia.Platform.NativeInterop.Eka.Ucp;
using UiCoreUcp = NorveVia.UI.Core.Ucp;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback
{
    public sealed class CreateSignupSessionCompletionCallback : UcpCallbackBase,EkaInterface.ICreateSignUpSessionCompletionCallback
    {
        private readonly NorveVia.UI.Core.Ucp.ICreateSessionCallback<UiCoreUcp.Captcha, UiCoreUcp.ISignUpSession> _callback;
        private readonly DeanonymizationService _deanonymizationService;
        /// <summary>
        /// The factories are stored and passed through without being invoked here. The
        /// SignUpSession decides when to create the client and the subscriptions.
        /// </summary>
        private readonly Func<IUcpClient> _ucpClientFactory;
        private readonly Func<UcpAccountStatusEventSubscription> _ucpAccountStatusEventSubscription;
        private readonly Func<UcpConnectionStatusEventSubscription> _ucpConnectionStatusEventSubscription;

        public CreateSignupSessionCompletionCallback(
            UiCoreUcp.ICreateSessionCallback<UiCoreUcp.Captcha, UiCoreUcp.ISignUpSession> callback,
            DeanonymizationService deanonymizationService,
            Func<IUcpClient> ucpClientFactory,
            Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription,
            Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription)
        {
            Guard.ArgumentIsNotNull(callback);
            Guard.ArgumentIsNotNull(ucpClientFactory);
            Guard.ArgumentIsNotNull(deanonymizationService);
            Guard.ArgumentIsNotNull(ucpAccountStatusEventSubscription);
            Guard.ArgumentIsNotNull(ucpConnectionStatusEventSubscription);
            _callback = callback;
            _ucpClientFactory = ucpClientFactory;
            _deanonymizationService = deanonymizationService;
            _ucpAccountStatusEventSubscription = ucpAccountStatusEventSubscription;
            _ucpConnectionStatusEventSubscription = ucpConnectionStatusEventSubscription;
        }

        public bool SignUpSessionCreated(int resultCode, EkaInterface.SessionParams info, EkaInterface.ISignUpSession signUpSession)
        {
            // On the error path info and signUpSession are never checked, so they may be null.
            if (resultCode != 0)
            {
                Tracer.TraceWarning($"LoginSessionCreated, resultCode = {resultCode}");
                _callback.SessionCreationError(resultCode);
                return true;
            }

            Guard.ArgumentIsNotNull(info);
            Guard.ArgumentIsNotNull(signUpSession);
            // The cast in SessionCreated below relies on this check. A native session of any other
            // type is rejected here.
            Guard.ArgumentIsInstanceOfType<IUcpSignUpSession>(signUpSession);

            // Only the session's hash code is logged, which ties later log lines to this instance.
            Tracer.TraceInformation($"LoginSessionCreated({resultCode}, {StructLogger.ToString(info)}, {signUpSession.GetHashCode()} ");

            // When info.Captcha is null, the Captcha is built with a null property rather than
            // being skipped.
            _callback.SessionCreated(new UiCoreUcp.Captcha(info.Captcha?.CaptchaProperty), new SignUpSession((IUcpSignUpSession)signUpSession, _deanonymizationService, _ucpClientFactory, _ucpAccountStatusEventSubscription, _ucpConnectionStatusEventSubscription));
            return true;
        }
    }
}
