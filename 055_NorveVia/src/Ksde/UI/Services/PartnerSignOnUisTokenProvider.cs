/*
 * Exchanges an authorization code for a user token through the native UIS token provider, at the
 * endpoint taken from the rebranding parameters. GetUserTokenAsync starts the native request with
 * a CallbackWrapper that forwards the outcome to the caller's callback, converting errors to
 * result codes. The caller's CancellationToken is linked to the request's ICancellable, and the
 * wrapper keeps that link only until the request finishes, including when the outcome arrives
 * before the link has been stored.
 */
using JetBrains.Annotations;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.BL.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Bl.Sso;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using System;
using System.Threading;
using ICancellable = NorveVia.Platform.NativeInterop.Eka.ICancellable;
using IUnknownInterface = NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface;

namespace NorveVia.Ksde.UI.Services
{
    public class PartnerSignOnUisTokenProvider : IPartnerSignOnUisTokenProvider
    {
        private readonly string _endpoint;
        private readonly IUisTokenProvider _nativeUisTokenProvider;
        private readonly IUcpResultCode<UcpResultCode> _resultCode;

        public PartnerSignOnUisTokenProvider(
            [NotNull] IUisTokenProvider uisTokenProvider,
            [NotNull] ISingleSignOnRebrandingParameters rebrandingParameters,
            [NotNull] IUcpResultCode<UcpResultCode> resultCode)
        {
            Guard.ArgumentIsNotNull(uisTokenProvider);
            Guard.ArgumentIsNotNull(rebrandingParameters);
            Guard.ArgumentIsNotNull(resultCode);
            _nativeUisTokenProvider = uisTokenProvider;
            // Read once here, so this instance keeps using the endpoint value it saw at
            // construction.
            _endpoint = rebrandingParameters.SsoUisTokenProviderEndpoint;
            _resultCode = resultCode;
        }

        public void GetUserTokenAsync(
            string authCode,
            string? redirectUri,
            IPartnerSignOnUisTokenProviderCallback callback,
            CancellationToken cancellationToken)
        {
            Guard.ArgumentIsNotNullOrEmpty(authCode);
            // redirectUri is typed nullable but must be non-null here, since Option.Some wraps it
            // below.
            Guard.ArgumentIsNotNull(redirectUri);
            Guard.ArgumentIsNotNull(callback);

            IdentityProviderData identityProviderData = new IdentityProviderData
            {
                RedirectUri = Option.Some<string>(redirectUri),
                Scope = 53u,
                Type = ProviderTokenType.AuthorizationCode,
                Token = authCode,
            };

            CallbackWrapper wrapper = new CallbackWrapper(callback, _resultCode);
            // Register is called only after the request has started; if the token is already
            // cancelled, Register runs the callback at once and cancels the request straight away.
            ICancellable cancellable = _nativeUisTokenProvider.GetUserTokenAsync(_endpoint, identityProviderData,
                wrapper);

            // Cancelling the token cancels the native request. The registration is disposed
            // once the request reports its outcome.
            wrapper.SetRegistration(cancellationToken.Register(() => cancellable.Cancel()));
        }

        /// <summary>
        /// Lets the native provider call back into managed code and owns the cancellation
        /// registration of one request; _completed and _registration are guarded by
        /// _registrationLock because the outcome may arrive on another thread before or after
        /// SetRegistration.
        /// </summary>
        private class CallbackWrapper : IUisTokenProviderCallback, IUnknownInterface
        {
            private readonly IPartnerSignOnUisTokenProviderCallback _callback;
            private readonly IUcpResultCode<UcpResultCode> _resultCode;
            private readonly object _registrationLock = new object();
            private CancellationTokenRegistration _registration;
            private bool _completed;

            public CallbackWrapper(IPartnerSignOnUisTokenProviderCallback callback,
                IUcpResultCode<UcpResultCode> resultCode)
            {
                _callback = callback;
                _resultCode = resultCode;
            }

            /// <summary>
            /// If the request has already finished, the registration is disposed right away instead
            /// of stored, so it does not outlive the request.
            /// </summary>
            public void SetRegistration(CancellationTokenRegistration registration)
            {
                lock (_registrationLock)
                {
                    if (!_completed)
                    {
                        _registration = registration;
                        return;
                    }
                }
                // Disposed outside the lock, since disposing a registration can wait for a cancel
                // callback that is already running.
                registration.Dispose();
            }

            /// <summary>
            /// Marks completion and takes the stored registration under the lock; if none is stored
            /// yet, the default value is disposed, which does nothing, and SetRegistration disposes
            /// the real one when it arrives.
            /// </summary>
            private void ReleaseRegistration()
            {
                CancellationTokenRegistration registration;
                lock (_registrationLock)
                {
                    _completed = true;
                    registration = _registration;
                    _registration = default(CancellationTokenRegistration);
                }
                registration.Dispose();
            }

            /// <summary>
            /// Releases the registration before forwarding, so cancelling the token afterwards no
            /// longer reaches the finished request; the native failure reason is converted to a
            /// result code first.
            /// </summary>
            public bool OnUisTokenProviderError(UisIssueResponseError response)
            {
                ReleaseRegistration();
                _callback.OnUisTokenProviderError(
                    _resultCode.Cast(UisErrorConverter.ConvertUisFailureReason(_resultCode, response.Error)));
                return true;
            }

            public bool OnUisTokenProviderSuccess(UisIssueResponse response)
            {
                ReleaseRegistration();
                _callback.OnUisTokenProviderSuccess(response.UserToken);
                return true;
            }

            /// <summary>
            /// Querying any interface on the wrapper throws NotSupportedException.
            /// </summary>
            public T QueryInterface<T>()
            {
                throw new NotSupportedException();
            }
        }
    }
}
