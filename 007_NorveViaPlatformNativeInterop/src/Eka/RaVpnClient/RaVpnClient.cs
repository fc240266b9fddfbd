namespace NorveVia.Platform.NativeInterop.Eka.RaVpnClient
{
    /// <summary>
    /// Marshalled as uint; the numbering from Connecting = 0 has to match the native client.
    /// </summary>
    public enum ConnectionState : uint
    {
        Connecting,
        Reconnecting,
        Connected,
        Disconnected,
        // Appended (next free value) for the Kes RaVpn settings page, which keeps manual connection off while the state is unknown.
        Unknown,
    }

    /// <summary>
    /// ClientRequest (0) is the only reason that is not an error; every later member is a failure
    /// cause, so keep new errors after it.
    /// </summary>
    public enum ConnectionStateReason : uint
    {
        ClientRequest,

        // Error specific reasons
        NetworkError,
        SystemError,
        ProxyAuthError,
        ProxyError,
        VirtualNetworkError,
        NetworkConnectionLossError,
        VpnAccessDeniedError,
        ClientCertificateError,
        ServerCertificateError,
        NgfwConnectError,
        NgfwRequestError,
        NgfwRequestLimitExceededError,
        UserVpnSessionLimitExceededError,
        VpnSessionExpiredError,
        VpnSessionConflictError,
    }
}
