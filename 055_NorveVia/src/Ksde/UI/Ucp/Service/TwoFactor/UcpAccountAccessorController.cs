/*
 * Adapts the native account accessor to the UI-level IUcpAccountAccessor for two-factor sign-up,
 * sign-in and profile work. Each public method wraps the UI callback in a completion callback,
 * starts the matching native asynchronous call, and on sOk returns the native controller as an
 * ICancellable. On any other result code the same wrapper is told of the failure at once, with the
 * code cast to int, and the method returns null. Callers therefore learn of both outcomes through
 * their callback.
 */
using System;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Shared.Ucp;
using ICancellable = NorveVia.UI.Core.Shared.Ucp.ICancellable;
using IUcpAccountAccessor = NorveVia.UI.Core.Shared.Ucp.IUcpAccountAccessor;
using ISignInSession = NorveVia.UI.Core.Shared.Ucp.ISignInSession;
using ISignUpSession = NorveVia.UI.Core.Shared.Ucp.ISignUpSession;
using IUcpProfileCompletionCallback = NorveVia.UI.Core.Shared.Ucp.IUcpProfileCompletionCallback;
using UcpAccountRegistrationData = NorveVia.UI.Core.Shared.Ucp.UcpAccountRegistrationData;
using CheckProfileExistenceCallback = NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback.CheckProfileExistenceCallback;
using CreateProfileCallback = NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback.CreateProfileCallback;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.Async;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
    public sealed class UcpAccountAccessorController : IUcpAccountAccessor
    {
        private readonly IUnityContainer _container;
        private readonly IAccountAccessor _nativeAccessor;
        private readonly DeanonymizationService _deanonymizationService;
        private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;
        private readonly Func<IUcpClient> _ucpClientFactory;
        private readonly Func<UcpAccountStatusEventSubscription> _ucpAccountStatusEventSubscription;
        private readonly Func<UcpConnectionStatusEventSubscription> _ucpConnectionStatusEventSubscription;

        /// <summary>
        /// All six dependencies are checked for null and stored. The factories and subscription
        /// delegates are not called here; they are passed on to each session callback built later.
        /// </summary>
        public UcpAccountAccessorController(IAccountAccessor nativeAccessor, DeanonymizationService deanonymizationService,
            IUcpResultCode<UcpResultCode> ucpResultCodeConverter, Func<IUcpClient> ucpClientFactory,
            Func<UcpAccountStatusEventSubscription> ucpAccountStatusEventSubscription, 
            Func<UcpConnectionStatusEventSubscription> ucpConnectionStatusEventSubscription)
        {
            _nativeAccessor = Guard.EnsureArgumentIsNotNull(nativeAccessor);
            _ucpClientFactory = Guard.EnsureArgumentIsNotNull(ucpClientFactory);
            _deanonymizationService = Guard.EnsureArgumentIsNotNull(deanonymizationService);
            _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
            _ucpAccountStatusEventSubscription = Guard.EnsureArgumentIsNotNull(ucpAccountStatusEventSubscription);
            _ucpConnectionStatusEventSubscription = Guard.EnsureArgumentIsNotNull(ucpConnectionStatusEventSubscription);
        }

        public ICancellable CreateSignUpSessionAsync(
            NorveVia.UI.Core.Shared.Ucp.ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession> callback)
        {
            // Each call gets a fresh wrapper, handed the deanonymization service, result-code
            // converter and the three factory delegates held by this controller.
            var guard = new CreateSignUpSessionCompletionCallback(callback, _deanonymizationService, _ucpResultCodeConverter, _ucpClientFactory, _ucpAccountStatusEventSubscription, _ucpConnectionStatusEventSubscription);
            var result = _nativeAccessor.CreateNewAccountByCredentialsAsync(guard, out var controller);
            // The out controller is read only on sOk. A null return means nothing is running to
            // cancel, and a failing native code reaches the caller only through
            // SignUpSessionCreated, with that code and null for both remaining arguments.
            if (result == ResultCode.sOk)
            {
                return controller.ToCancellable();
            }
            guard.SignUpSessionCreated((int)result, null, null);
            return null;
        }

        public ICancellable CreateSignInSessionAsync(
        NorveVia.UI.Core.Shared.Ucp.ICreateSessionCallback<UcpCaptchaParameters, ISignInSession> callback)
        {
            // Follows the sign-up path, using the sign-in wrapper and the two-factor open call. On
            // failure SignInSessionCreated gets the code and two nulls before null is returned.
            var guard = new CreateSignInSessionCompletionCallback(callback, _deanonymizationService, _ucpResultCodeConverter, _ucpClientFactory, _ucpAccountStatusEventSubscription, _ucpConnectionStatusEventSubscription);
            var result = _nativeAccessor.OpenAccountByTwoFactorAuthorizationAsync(guard, out var controller);
            if (result == ResultCode.sOk)
            {
                return controller.ToCancellable();
            }
            guard.SignInSessionCreated((int)result, null, null);
            return null;
        }

        public ICancellable CheckProfileExistenceAsync(string uisToken, IUcpProfileCompletionCallback callback)
        {
            // The token is checked before the wrapper is built or the native call is made.
            Guard.ArgumentIsNotNull(uisToken);
            var guard = new CheckProfileExistenceCallback(callback);
            var result = _nativeAccessor.CheckProfileExistenceAsync(uisToken, guard, out var controller);
            if (result == ResultCode.sOk)
            {
                return controller.ToCancellable();
            }
            // Profile calls report a rejected start through OnError with the native code as int,
            // then return null instead of a cancellable.
            guard.OnError((int)result);
            return null;
        }

        public ICancellable CreateProfileAsync(string uisToken, UcpAccountRegistrationData accountData,
            IUcpProfileCompletionCallback callback)
        {
            Guard.ArgumentIsNotNull(uisToken);
            Guard.ArgumentIsNotNull(accountData);
            var guard = new CreateProfileCallback(callback);
            // The UI registration data is converted to native account-creation parameters before
            // the call, while the uisToken is passed through unchanged.
            var ucpAccountData = accountData.ToAccountCreationParameters();
            var result = _nativeAccessor.CreateProfileAsync(
                uisToken, ucpAccountData, guard, out var controller);
            if (result == ResultCode.sOk)
            {
                return controller.ToCancellable();
            }
            guard.OnError((int)result);
            return null;
        }
    }
}
