using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    /// <summary>
    /// Entry point for account sign-in, sign-up and profile operations.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 41030363u)]
    public interface IAccountAccessor: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountExistenceChecker CreateAccountExistenceChecker(System.String accountName);
        /// <summary>
        /// The returned controller manages the running operation; the result arrives through
        /// completionCallback.
        /// </summary>
        NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController OpenAccountByCredentialsAsync(NorveVia.Platform.NativeInterop.Eka.Ucp.Credentials credentials, NorveVia.Platform.NativeInterop.Eka.Ucp.IAuthenticationCallback completionCallback);
        NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController OpenAccountByAuthorizationCodeAsync(System.String authorizationCode, NorveVia.Platform.NativeInterop.Eka.Ucp.IAuthenticationCallback completionCallback);
        /// <summary>
        /// This method, and the ones after it, return the controller through an out parameter
        /// together with a ResultCode; read it only after checking the code.
        /// </summary>
        ResultCode OpenAccountByTwoFactorAuthorizationAsync(NorveVia.Platform.NativeInterop.Eka.Ucp.ICreateSignInSessionCompletionCallback completionCallback, out NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController operationController);
        ResultCode CreateNewAccountByCredentialsAsync(NorveVia.Platform.NativeInterop.Eka.Ucp.ICreateSignUpSessionCompletionCallback completionCallback, out NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController operationController);
        ResultCode CheckProfileExistenceAsync(System.String uisToken, NorveVia.Platform.NativeInterop.Eka.Ucp.IProfileCompletionCallback completionCallback, out NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController operationController);
        /// <summary>
        /// uisToken identifies the session for creating the profile.
        /// </summary>
        ResultCode CreateProfileAsync(System.String uisToken, NorveVia.Platform.NativeInterop.Eka.Ucp.AccountCreationParameters creationParameters, NorveVia.Platform.NativeInterop.Eka.Ucp.IProfileCompletionCallback completionCallback, out NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController operationController);
        NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController GetUisDiscoveryExternalIdentityProvidersAsync(NorveVia.Platform.NativeInterop.Eka.Ucp.GetUisDiscoveryExternalIdentityProvidersParams @params, NorveVia.Platform.NativeInterop.Eka.Ucp.IGetUisDiscoveryExternalIdentityProvidersCallback completionCallback);
        /// <summary>
        /// Same as the first discovery call, but the callback receives ExternalIdentityProvider2
        /// items.
        /// </summary>
        NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController GetUisDiscoveryExternalIdentityProvidersAsync2(NorveVia.Platform.NativeInterop.Eka.Ucp.GetUisDiscoveryExternalIdentityProvidersParams @params, NorveVia.Platform.NativeInterop.Eka.Ucp.IGetUisDiscoveryExternalIdentityProvidersCallback2 completionCallback);
        NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAuthorizationSession CreateAccountAuthorizationSession();
    }
}
