/*
 * Cancellable wrapper for a registration-by-token result, with success, error and interrupt
 * delegates. It implements no callback interface and uses its own type as the type argument, so
 * traces label it with its own name.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

using System;

using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Guards;

public sealed class CancellableUcpRegistrationByTokenCallback : CancellableCallbackWrapperBase<CancellableUcpRegistrationByTokenCallback>
{
    private readonly Action _onSuccess;
    private readonly Action _onInterrupt;
    private readonly Action<int> _onError;

    /// <summary>
    /// When no interrupt handler is supplied, the handler used here only traces an error, so an
    /// interrupt is logged rather than rejected.
    /// </summary>
    public CancellableUcpRegistrationByTokenCallback(Action onSuccess, Action<int> onError)
        : this(onSuccess, onError, () => _tracer.TraceError("OnInterrupt does not supported, ignore call"))
    {
    }

    public CancellableUcpRegistrationByTokenCallback(Action onSuccess, Action<int> onError, Action onInterrupt)
    {
        _onSuccess = Guard.EnsureArgumentIsNotNull(onSuccess);
        _onError = Guard.EnsureArgumentIsNotNull(onError);
        _onInterrupt = Guard.EnsureArgumentIsNotNull(onInterrupt);
    }

    public void OnSuccess()
    {
        CheckCanceled(() => _onSuccess());
    }

    public void OnError(int resultCode)
    {
        CheckCanceled(() => _onError(resultCode), $"{nameof(CancellableUcpRegistrationByTokenCallback)}. {nameof(OnError)}(ErrorCode: {resultCode:X})");
    }

    /// <summary>
    /// Interrupt runs the supplied or default handler, but only while the wrapper is not canceled.
    /// </summary>
    public void OnInterrupt()
    {
        CheckCanceled(() => _onInterrupt());
    }
}
