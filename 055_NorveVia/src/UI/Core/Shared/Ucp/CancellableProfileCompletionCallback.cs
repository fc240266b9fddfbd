/*
 * Adapts a success delegate and an error delegate to IUcpProfileCompletionCallback, so a profile
 * completion result can be ignored after Cancel. Both delegates are required at construction, and
 * each call passes through CheckCanceled.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

using System;

using NorveVia.UI.Framework.Guards;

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

#region IUcpProfileCompletionCallback
    public void OnSuccess()
    {
        CheckCanceled(() => _onSuccess());
    }

    public void OnError(int resultCode)
    {
        // Passes an explicit description so the trace shows the code in hex; for example, 255 is
        // logged as FF.
        CheckCanceled(() => _onError(resultCode), $"{nameof(IUcpProfileCompletionCallback)}. {nameof(OnError)}(ErrorCode: {resultCode:X})");
    }
#endregion
}
