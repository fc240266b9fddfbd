using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Enums.Activation;

/// <summary>
/// Classifies the results of activation requests, beside ResultConverter, which classifies by
/// the network facility.
/// </summary>
public static class ActivationErrorConverter
{
    /// <summary>
    /// The activation server's transport failures (the internet, proxy, host, SSL and timeout
    /// codes from eInternetExtended to eSSLIssuerError) count as network problems.
    /// </summary>
    public static bool IsNetworkProblem(int result) =>
        result >= (int)ResultCode.eInternetExtended && result <= (int)ResultCode.eSSLIssuerError;
}
