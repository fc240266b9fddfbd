/*
 * Adapts the UI's IUcpAccountAccessor to the native IAccountAccessor. Each method wraps the
 * caller's callback in a new internal callback, starts the native asynchronous operation, and on
 * sOk returns the native controller as an ICancellable. On any other result it reports the code at
 * once through the internal callback and returns null. Callers must therefore accept a null return
 * and a callback that fires before the method returns. The stored factories are handed unchanged
 * to each session callback it creates.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback;
using NorveVia.Platform.NativeInterop.Exceptions;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
    public sealed class UcpAccountAccessorProxy : IUcpAccountAccessor
    {
        private readonly IAccountAccessor _nativeAccessor;
        private readonly DeanonymizationService _deanonymizationService;
        /// <summary>
        /// These are kept as factories and passed on without being invoked; this class never calls
        /// them itself.
        /// </summary>
        private readonly Func<IUcpClient> _ucpClientFactory;
        private readonly Func<UcpAccountStatusEventSubscription> _ucpAccountStatusEventSubscription;
        private readonly Func<UcpConnectionStatusEventSubscription> _ucpConnectionStatusEventSubscription;

        public UcpAccountAccessorProxy(IAccountAccessor nativeAccessor,
                                       DeanonymizationService deanonymizationService,
                                       Func<IUcpClient> ucpClientFactory,
                                       Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription,
                                       Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription)
        {
            Guard.ArgumentIsNotNull(nativeAccessor);
            Guard.ArgumentIsNotNull(deanonymizationService);
            Guard.ArgumentIsNotNull(ucpAccountStatusEventSubscription);
            Guard.ArgumentIsNotNull(ucpConnectionStatusEventSubscription);

            _nativeAccessor = nativeAccessor;
            _ucpClientFactory = ucpClientFactory;
            _deanonymizationService = deanonymizationService;
            _ucpAccountStatusEventSubscription = ucpAccountStatusEventSubscription;
            _ucpConnectionStatusEventSubscription = ucpConnectionStatusEventSubscription;
        }

        public ICancellable CreateSignUpSessionAsync(ICreateSessionCallback<Captcha, ISignUpSession> callback)
        {
            // A new internal callback is created for each call, so no two sessions share a
            // callback object.
            var internalCallback = new CreateSignupSessionCompletionCallback(callback, _deanonymizationService, _ucpClientFactory, _ucpAccountStatusEventSubscription, _ucpConnectionStatusEventSubscription);
            var resultCode = _nativeAccessor.CreateNewAccountByCredentialsAsync(internalCallback, out var nativeController);

            if (resultCode == ResultCode.sOk)
            {
                // ToCancellable exposes the native controller to the caller as an ICancellable.
                return nativeController.ToCancellable();
            }

            // The native call did not start, so the failure code goes through the same callback
            // method, with both remaining arguments null.
            internalCallback.SignUpSessionCreated((int)resultCode, null, null);

            return null;
        }

        public ICancellable CreateSignInSessionAsync(ICreateSessionCallback<Captcha, ISignInSession> callback)
        {
            var internalCallback = new CreateLoginSessionCompletionCallback(callback, _deanonymizationService, _ucpClientFactory, _ucpAccountStatusEventSubscription, _ucpConnectionStatusEventSubscription);
            // The native controller is assigned through the out parameter and is used only when
            // the result is sOk.
            var resultCode = _nativeAccessor.OpenAccountByTwoFactorAuthorizationAsync(internalCallback, out var nativeController);

            if (resultCode == ResultCode.sOk)
            {
                return nativeController.ToCancellable();
            }

            // Synchronous failures are reported the same way as in sign-up, here for the
            // two-factor login session.
            internalCallback.SignInSessionCreated((int)resultCode, null, null);

            return null;
        }

        public ICancellable CheckProfileExistenceAsync(string uisToken, IUcpProfileCompletionCallback callback)
        {
            // Only the token is checked here; the callback is checked by the
            // BaseProfileCompletionCallback constructor.
            Guard.ArgumentIsNotNull(uisToken);

            var internalCallback = new CheckProfileExistenceCallback(callback);
            var resultCode = _nativeAccessor.CheckProfileExistenceAsync(uisToken, internalCallback, out var nativeController);

            if (resultCode == ResultCode.sOk)
            {
                return nativeController.ToCancellable();
            }

            // OnError traces a warning and forwards the code to the caller's callback, and then
            // null is returned.
            internalCallback.OnError((int)resultCode);

            return null;
        }

        public ICancellable CreateProfileAsync(string uisToken, UcpAccountRegistrationData accountData, IUcpProfileCompletionCallback callback)
        {
            Guard.ArgumentIsNotNull(uisToken);
            Guard.ArgumentIsNotNull(accountData);

            var internalCallback = new CreateProfileCallback(callback);
            // The registration data is converted into native account creation parameters before
            // the native call.
            var accountCreationParameters = accountData.ToAccountCreationParameters();
            var resultCode = _nativeAccessor.CreateProfileAsync(uisToken, accountCreationParameters, internalCallback, out var nativeController);

            if (resultCode == ResultCode.sOk)
            {
                return nativeController.ToCancellable();
            }

            // The failure is reported through CreateProfileCallback's inherited OnError.
            internalCallback.OnError((int)resultCode);

            return null;
        }
    }
}
