namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Interface for a single sign-on callback.
/// </summary>
public interface ISingleSignOnCallback
{
    /// <summary>
    /// Returns a login error code.
    /// </summary>
    void OnLoginError(int resultCode);
    
    /// <summary>
    /// Returns the user's UIS token in case of a successful login.
    /// </summary>
    void OnLoginSuccess(string uisToken);
}
