using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Represents cancellable <see cref="IUcpRegistrationByTokenCallback"/> that wraps actual callback contract and provides
    /// cancellation acceptor for calls in the represented <see cref="IUcpRegistrationByTokenCallback"/> contract
    /// </summary>
    public sealed class CancellableUcpRegistrationByTokenCallback : CancellableCallbackWrapperBase<CancellableUcpRegistrationByTokenCallback>
    {
        private readonly Action _onSuccess;
        private readonly Action _onInterrupt;
        private readonly Action<int> _onError;

        /// <summary>
        /// Initializes a new instance of the <see cref="CancellableUcpRegistrationByTokenCallback"/> class.
        /// Interruptions in such a case will be ignored.
        /// </summary>
        /// <param name="onSuccess">Represents <see cref="IUcpRegistrationByTokenCallback.OnSuccess"/> call</param>
        /// <param name="onError">Represents <see cref="IUcpRegistrationByTokenCallback.OnError"/> call</param>
        public CancellableUcpRegistrationByTokenCallback(Action onSuccess, Action<int> onError)
            : this(onSuccess, onError, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CancellableUcpRegistrationByTokenCallback"/> class.
        /// There are no optional parameters because methods must be specified unambiguously
        /// </summary>
        /// <param name="onSuccess">Represents <see cref="IUcpRegistrationByTokenCallback.OnSuccess"/> call</param>
        /// <param name="onError">Represents <see cref="IUcpRegistrationByTokenCallback.OnError"/> call</param>
        /// <param name="onInterrupt">
        /// Represents <see cref="IUcpRegistrationByTokenCallback.OnInterrupt"/> call.
        /// Could be <see langword="null"/> if user do not want to override default behavior on <see cref="IUcpRegistrationByTokenCallback.OnInterrupt" /> call.
        /// Interruptions in such a case will be ignored
        /// </param>
        public CancellableUcpRegistrationByTokenCallback(Action onSuccess, Action<int> onError, Action onInterrupt)
        {
            // Success and error handlers are mandatory. Only the interrupt handler has a fallback,
            // so every call always has something to run.
            _onSuccess = Guard.EnsureArgumentIsNotNull(onSuccess);
            _onError = Guard.EnsureArgumentIsNotNull(onError);

            // ignored by default
            _onInterrupt = onInterrupt ?? (() => _tracer.TraceError($"OnInterrupt does not supported, ignore call"));
        }

        /// <summary>
        /// Every call goes through CheckCanceled of the base class, along with a name for the call,
        /// instead of invoking the stored handler directly.
        /// </summary>
        public void OnSuccess() => CheckCanceled(() => _onSuccess(), nameof(OnSuccess));

        /// <summary>
        /// Only this call builds a detailed name: the class name plus the result code in
        /// hexadecimal. A code of 255, for example, appears as "ErrorCode: FF".
        /// </summary>
        public void OnError(int resultCode)
            => CheckCanceled(() => _onError(resultCode), $"{nameof(CancellableUcpRegistrationByTokenCallback)}. {nameof(OnError)}(ErrorCode: {resultCode:X})");

        /// <summary>
        /// If no interrupt handler was given, this runs the fallback, which only writes an error
        /// trace.
        /// </summary>
        public void OnInterrupt() => CheckCanceled(() => _onInterrupt(), nameof(OnInterrupt));
    }
}
