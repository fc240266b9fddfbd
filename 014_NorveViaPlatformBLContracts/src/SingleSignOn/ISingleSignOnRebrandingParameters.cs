namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Interface for VK SSO rebranding parameters.
/// </summary>
public interface ISingleSignOnRebrandingParameters
{
    /// <summary>
    /// Whether to use provider UCP portal.
    /// </summary>
    bool UseProviderUcpPortal { get; }

    /// <summary>
    /// The SSO URL.
    /// </summary>
    string SsoUrl { get; }

    /// <summary>
    /// The SSO authorization code parameter name.
    /// </summary>
    string SsoAuthorizationCodeParameterName { get; }

    /// <summary>
    /// The SSO UIS token provider endpoint.
    /// </summary>
    string SsoUisTokenProviderEndpoint { get; }

    /// <summary>
    /// The SSO redirect URI parameter name.
    /// </summary>
    string SsoRedirectUriParameterName { get; }
}
