namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Interface for the single sign-on manager.
/// </summary>
public interface ISingleSignOnManager
{
    /// <summary>
    /// Logs in with Apple.
    /// </summary>
    ISingleSignOnSession LoginWithApple(ISingleSignOnCallback callback);
    
    /// <summary>
    /// Logs in with Google.
    /// </summary>
    ISingleSignOnSession LoginWithGoogle(ISingleSignOnCallback callback);
    
    /// <summary>
    /// Logs in with Facebook.
    /// </summary>
    ISingleSignOnSession LoginWithFacebook(ISingleSignOnCallback callback);
    
    /// <summary>
    /// Logs in with Yandex.
    /// </summary>
    ISingleSignOnSession LoginWithYandex(ISingleSignOnCallback callback);
    
    /// <summary>
    /// Logs in with VK.
    /// </summary>
    ISingleSignOnSession LoginWithVK(ISingleSignOnCallback callback);
    
    /// <summary>
    /// Logs in with WeChat.
    /// </summary>
    ISingleSignOnSession LoginWithWeChat(ISingleSignOnCallback callback);
    
    /// <summary>
    /// Logs in with Weibo.
    /// </summary>
    ISingleSignOnSession LoginWithWeibo(ISingleSignOnCallback callback);
    
    /// <summary>
    /// Initiates universal flow single sign in analog of LoginWithApple, LoginWithGoogle, LoginWithFacebook, 
    /// using identityProvider from provider settings.
    /// </summary>
    ISingleSignOnSession LoginWithUniversalFlow(ISingleSignOnCallback callback);
}
