/*
 * Declares a token request with a callback. GetUserTokenAsync takes a path, IdentityProviderData
 * and an IUisTokenProviderCallback, and returns an ICancellable. The outcome arrives either as a
 * UisIssueResponse in OnUisTokenProviderSuccess or as a UisIssueResponseError in
 * OnUisTokenProviderError.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Sso
{
    using global::NorveVia.Platform.NativeInterop;
    using global::NorveVia.Platform.NativeInterop.Details;
    using global::NorveVia.UI.Core;
    using global::NorveVia.UI.Core.Eka;

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3634005803u)]
    public interface IUisTokenProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Keep the returned ICancellable to cancel the request; the provider extends IDisposable,
        /// but the callback does not.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable GetUserTokenAsync(global::System.String path, global::NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IdentityProviderData data, global::NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IUisTokenProviderCallback callback);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1817886129u)]
    public interface IUisTokenProviderCallback : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        /// <summary>
        /// Both outcomes answer with a one-byte bool.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean OnUisTokenProviderSuccess(global::NorveVia.Platform.NativeInterop.Eka.Bl.Sso.UisIssueResponse response);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean OnUisTokenProviderError(global::NorveVia.Platform.NativeInterop.Eka.Bl.Sso.UisIssueResponseError response);
    }

    public enum ProviderTokenType : uint
    {
        /// <summary>
        /// Identity is 0 and the default.
        /// </summary>
        Identity = 0u,
        Access = 1u,
        AuthorizationCode = 2u,
    }
}
