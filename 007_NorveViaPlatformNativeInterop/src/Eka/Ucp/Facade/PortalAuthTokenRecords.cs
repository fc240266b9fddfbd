namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    /// <summary>
    /// The portal auth-token provider's reply (IPortalAuthTokenCallback.OnComplete). Written from its
    /// callers, which only pass it on; its native id and fields are not here.
    /// </summary>
    public sealed class PortalAuthTokenResponse
    {
    }

    /// <summary>
    /// Parameters of IPortalAuthTokenProvider.GetAuthTokenAsync2. Written from its one use, a signature;
    /// its native id and fields are not here.
    /// </summary>
    public sealed class PortalAuthTokenRequest
    {
    }
}
