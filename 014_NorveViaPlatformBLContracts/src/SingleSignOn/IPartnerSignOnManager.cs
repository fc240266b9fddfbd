using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Interface for a partner sign-on manager.
/// </summary>
public interface IPartnerSignOnManager
{
    /// <summary>
    /// Returns the URI for the sign-on page initiated by a partner.
    /// </summary>
    string GetSignOnUri();

    /// <summary>
    /// Returns the type of partner sign-on.
    /// </summary>
    PartnerSignOnType GetSignOnType();

    /// <summary>
    /// Returns the authorization code from the partner's URI.
    /// </summary>
    bool GetAuthorizationCode(string uri, [MaybeNullWhen(false)] out string code);
    
    /// <summary>
    /// Returns tokens from the partner's URI.
    /// </summary>
    bool GetUserTokenAsync(string uri, IPartnerSignOnUisTokenProviderCallback callback, CancellationToken cancellationToken);
}
