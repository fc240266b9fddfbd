using System.Threading;

namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Interface for a provider of partner sign-on tokens.
/// </summary>
public interface IPartnerSignOnUisTokenProvider
{
    /// <summary>
    /// Asynchronously gets a user token using an authorization code.
    /// </summary>
    void GetUserTokenAsync(string authCode, string redirectUri, IPartnerSignOnUisTokenProviderCallback callback, CancellationToken cancellationToken);
}
