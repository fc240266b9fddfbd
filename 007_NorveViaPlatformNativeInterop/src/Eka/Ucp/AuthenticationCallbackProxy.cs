/*
 * Wraps a native IAuthenticationCallback via BaseProxy. OnSuccess and OnError both throw the
 * exception from NativeObjectCall.Absent() instead of forwarding the UserAuthentication or the
 * result code.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class AuthenticationCallbackProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IAuthenticationCallback
    {
        internal AuthenticationCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAuthenticationCallback.OnSuccess(global::NorveVia.Platform.NativeInterop.Eka.Ucp.UserAuthentication @authentication) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The error arrives as a raw int rather than a ResultCode.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.IAuthenticationCallback.OnError(int @resultCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
