namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Interface for handling the result of a token provider callback.
/// </summary>
public interface IPartnerSignOnUisTokenProviderCallback
{
    /// <summary>
    /// Called when the token provider successfully retrieves a UIS token.
    /// </summary>
    void OnUisTokenProviderSuccess(string uisToken);

    /// <summary>
    /// Called when the token provider encounters an error.
    /// </summary>
    void OnUisTokenProviderError(int errorCode);
}
