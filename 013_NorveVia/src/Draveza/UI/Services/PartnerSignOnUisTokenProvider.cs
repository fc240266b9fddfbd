/*
 * Exchanges a partner sign-on authentication code for a user token through the native UIS token
 * provider. It uses the endpoint taken from the rebranding parameters. Each request carries the
 * code, the redirect URI, a fixed scope value and the authentication-code token type. The answer
 * arrives asynchronously through CallbackWrapper, which forwards either the token or a converted
 * error code to the caller's callback. The caller's CancellationToken is tied to the native
 * request's cancel handle. The wrapper disposes that registration once an outcome arrives, even if
 * the outcome comes before the registration has been handed to it.
 */
using System;
using System.Threading;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.BL.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Sso;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using IPartnerSignOnUisTokenProviderCallback =
    NorveVia.Platform.BL.Contracts.SingleSignOn.IPartnerSignOnUisTokenProviderCallback;

namespace NorveVia.Kis.UI.Services
{
    public class PartnerSignOnUisTokenProvider : IPartnerSignOnUisTokenProvider
    {
        /// <summary>
        /// Sent unchanged as the Scope of every token request.
        /// </summary>
        private const uint RequestedScopes = 53u;

        private readonly IUcpResultCode<UcpResultCode> _errorCode;
        /// <summary>
        /// Read once in the constructor; later changes to the rebranding parameters are not seen.
        /// </summary>
        private readonly string _endpoint;
        private readonly IUisTokenProvider _nativeUisTokenProvider;

        public PartnerSignOnUisTokenProvider(IUisTokenProvider uisTokenProvider,
            ISingleSignOnRebrandingParameters rebrandingParameters, IUcpResultCode<UcpResultCode> errorCode)
        {
            Guard.ArgumentIsNotNull(uisTokenProvider);
            Guard.ArgumentIsNotNull(rebrandingParameters);
            Guard.ArgumentIsNotNull(errorCode);

            _nativeUisTokenProvider = uisTokenProvider;
            _endpoint = rebrandingParameters.SsoUisTokenProviderEndpoint;
            _errorCode = errorCode;
        }

        /// <summary>
        /// Returns as soon as the native request is started. The redirect URI may be empty but not
        /// null; the auth code may be neither.
        /// </summary>
        public void GetUserTokenAsync(string authCode, string redirectUri, IPartnerSignOnUisTokenProviderCallback callback,
            CancellationToken cancellationToken)
        {
            Guard.ArgumentIsNotNullOrEmpty(authCode);
            Guard.ArgumentIsNotNull(redirectUri);
            Guard.ArgumentIsNotNull(callback);
            var identityProviderData = new IdentityProviderData
            {
                RedirectUri = Option.Some(redirectUri),
                Scope = RequestedScopes,
                Type = ProviderTokenType.AuthenticationCode,
                Token = authCode
            };

            // The wrapper exists before the request starts, so the native side can report back
            // even before this method returns.
            var wrapper = new CallbackWrapper(callback, _errorCode);
            var cancellable = _nativeUisTokenProvider.GetUserTokenAsync(_endpoint, identityProviderData, wrapper);
            // Cancelling the token cancels the native request. The registration is disposed once
            // the request reports its outcome.
            wrapper.SetRegistration(cancellationToken.Register(() => cancellable.Cancel()));
        }

        /// <summary>
        /// Adapts native token callbacks to the caller's callback. It also owns the cancellation
        /// registration for exactly one request.
        /// </summary>
        private class CallbackWrapper : IUisTokenProviderCallback, IUnknownInterface
        {
            private readonly IPartnerSignOnUisTokenProviderCallback _callback;
            private readonly IUcpResultCode<UcpResultCode> _errorCode;
            /// <summary>
            /// Guards _registration and _completed, since an outcome may be reported on another
            /// thread, before or after SetRegistration.
            /// </summary>
            private readonly object _registrationLock = new object();
            private CancellationTokenRegistration _registration;
            private bool _completed;

            public CallbackWrapper(IPartnerSignOnUisTokenProviderCallback callback,
                IUcpResultCode<UcpResultCode> resultCode)
            {
                _callback = callback;
                _errorCode = resultCode;
            }

            /// <summary>
            /// If the outcome has already been reported, the registration is disposed at once,
            /// outside the lock, so the cancel action does not stay attached to the token.
            /// Otherwise it is stored for ReleaseRegistration to dispose.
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
                registration.Dispose();
            }

            /// <summary>
            /// Marks completion and swaps the stored registration for a default one. A repeated
            /// call therefore disposes a default registration, which does nothing.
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
            /// The UIS failure reason is converted into a result code of the caller's type before
            /// it is forwarded.
            /// </summary>
            public bool OnUisTokenProviderError(UisIssueResponseError response)
            {
                ReleaseRegistration();
                _callback.OnUisTokenProviderError(
                    _errorCode.Cast(UisErrorConverter.ConvertUisFailureReason(_errorCode, response.Error)));
                return true;
            }

            public bool OnUisTokenProviderSuccess(UisIssueResponse response)
            {
                ReleaseRegistration();
                _callback.OnUisTokenProviderSuccess(response.UserToken);
                return true;
            }

            /// <summary>
            /// Rejects any interface query with NotSupportedException.
            /// </summary>
            public T QueryInterface<T>()
            {
                throw new NotSupportedException();
            }
        }
    }
}
