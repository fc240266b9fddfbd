/*
 * Adapts a success delegate and an error delegate to IUcpProfileCompletionCallback. Each call is
 * routed through CheckCanceled, inherited from CancellableCallbackWrapperBase. The error path also
 * passes a trace description naming the interface and the result code.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public sealed class CancellableProfileCompletionCallback : CancellableCallbackWrapperBase<IUcpProfileCompletionCallback>,
        IUcpProfileCompletionCallback
    {
        private readonly Action _onSuccess;
        private readonly Action<int> _onError;

        public CancellableProfileCompletionCallback(Action onSuccess, Action<int> onError)
        {
            _onSuccess = Guard.EnsureArgumentIsNotNull(onSuccess);
            _onError = Guard.EnsureArgumentIsNotNull(onError);
        }

        public void OnSuccess() => CheckCanceled(() => _onSuccess());

        /// <summary>
        /// The result code is written in hexadecimal, so an error code of 255 appears as FF.
        /// </summary>
        public void OnError(int resultCode) =>
            CheckCanceled(() => _onError(resultCode), $"{nameof(IUcpProfileCompletionCallback)}. {nameof(OnError)}(ErrorCode: {resultCode:X})");
    }
}
