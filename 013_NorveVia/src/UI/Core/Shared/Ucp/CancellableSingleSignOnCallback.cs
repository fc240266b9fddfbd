/*
 * Adapts a login success delegate taking a token and an error delegate taking a result code to
 * ISingleSignOnCallback. Each call goes through the inherited CheckCanceled with a description of
 * the call. The token appears there only in its sensitive-trace form.
 */
using System;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public sealed class CancellableSingleSignOnCallback : CancellableCallbackWrapperBase<ISingleSignOnCallback>,
        ISingleSignOnCallback
    {
        private readonly Action<string> _onSuccess;
        private readonly Action<int> _onError;

        public CancellableSingleSignOnCallback(Action<string> onSuccess, Action<int> onError)
        {
            _onSuccess = Guard.EnsureArgumentIsNotNull(onSuccess);
            _onError = Guard.EnsureArgumentIsNotNull(onError);
        }

        /// <summary>
        /// The token is traced only through ToSensitiveTracesRepresentation, never as raw text.
        /// </summary>
        public void OnLoginSuccess(string uisToken) =>
            CheckCanceled(()=>_onSuccess(uisToken), $"{nameof(ISingleSignOnCallback)}. {nameof(OnLoginSuccess)}(UisToken: {uisToken.ToSensitiveTracesRepresentation()})");

        /// <summary>
        /// The error code is formatted as hexadecimal in the description.
        /// </summary>
        public void OnLoginError(int resultCode) => 
            CheckCanceled(()=>_onError(resultCode), $"{nameof(ISingleSignOnCallback)}. {nameof(OnLoginError)}(ErrorCode: {resultCode:X})");
    }
}
