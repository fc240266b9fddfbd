using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Core.Eka;

namespace NorveVia.Kis.UI.Ucp.Services;

/// <summary>
/// The native portal auth-token request's completion, raised as events (PortalAuthTokenService subscribes
/// one request to each instance): Success raises OnSuccess with the reply, any other code OnError.
/// </summary>
public sealed class PortalAuthTokenCallback : CallbackBase, IPortalAuthTokenCallback
{
    public event Action<PortalAuthTokenResponse> OnSuccess;

    public event Action<UcpResultCode> OnError;

    public bool OnComplete(int result, PortalAuthTokenResponse data)
    {
        if (result == (int)UcpResultCode.Success)
        {
            OnSuccess?.Invoke(data);
        }
        else
        {
            OnError?.Invoke((UcpResultCode)result);
        }

        return true;
    }
}
