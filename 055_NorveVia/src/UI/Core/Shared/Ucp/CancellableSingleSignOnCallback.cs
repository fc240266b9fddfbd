/*
 * Adapts delegates to ISingleSignOnCallback, so a single sign-on result is dropped after Cancel. A
 * successful login hands the received token string to the success delegate, and a failure hands
 * its result code to the error delegate.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

using System;

using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.UI.Framework.Guards;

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

#region ISingleSignOnCallback
    public void OnLoginSuccess(string uisToken)
    {
        // The token reaches the trace text only through ToSensitiveTracesRepresentation. The
        // description is formatted before the cancel check, so the token is formatted even for an
        // ignored call.
        CheckCanceled(() => _onSuccess(uisToken), $"{nameof(ISingleSignOnCallback)}. {nameof(OnLoginSuccess)}(UisToken: {uisToken.ToSensitiveTracesRepresentation()})");
    }

    public void OnLoginError(int resultCode)
    {
        CheckCanceled(() => _onError(resultCode), $"{nameof(ISingleSignOnCallback)}. {nameof(OnLoginError)}(ErrorCode: {resultCode:X})");
    }
#endregion
}
