namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper; all behaviour comes from BaseProxy holding the native object and
    /// locator.
    /// </summary>
    unsafe internal class AccountAccessorProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IAccountAccessor
    {
        internal AccountAccessorProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountExistenceChecker global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor.CreateAccountExistenceChecker(string @accountName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor.OpenAccountByCredentialsAsync(global::NorveVia.Platform.NativeInterop.Eka.Ucp.Credentials @credentials, global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAuthenticationCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor.OpenAccountByAuthorizationCodeAsync(string @authorizationCode, global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAuthenticationCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor.OpenAccountByTwoFactorAuthorizationAsync(global::NorveVia.Platform.NativeInterop.Eka.Ucp.ICreateSignInSessionCompletionCallback @completionCallback, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController @operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor.CreateNewAccountByCredentialsAsync(global::NorveVia.Platform.NativeInterop.Eka.Ucp.ICreateSignUpSessionCompletionCallback @completionCallback, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController @operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor.CheckProfileExistenceAsync(string @uisToken, global::NorveVia.Platform.NativeInterop.Eka.Ucp.IProfileCompletionCallback @completionCallback, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController @operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor.CreateProfileAsync(string @uisToken, global::NorveVia.Platform.NativeInterop.Eka.Ucp.AccountCreationParameters @creationParameters, global::NorveVia.Platform.NativeInterop.Eka.Ucp.IProfileCompletionCallback @completionCallback, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController @operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor.GetUisDiscoveryExternalIdentityProvidersAsync(global::NorveVia.Platform.NativeInterop.Eka.Ucp.GetUisDiscoveryExternalIdentityProvidersParams @params, global::NorveVia.Platform.NativeInterop.Eka.Ucp.IGetUisDiscoveryExternalIdentityProvidersCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor.GetUisDiscoveryExternalIdentityProvidersAsync2(global::NorveVia.Platform.NativeInterop.Eka.Ucp.GetUisDiscoveryExternalIdentityProvidersParams @params, global::NorveVia.Platform.NativeInterop.Eka.Ucp.IGetUisDiscoveryExternalIdentityProvidersCallback2 @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAuthorizationSession global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAccountAccessor.CreateAccountAuthorizationSession() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
