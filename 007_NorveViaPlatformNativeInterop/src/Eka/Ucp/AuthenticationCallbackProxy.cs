namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native object; all behaviour is inherited from BaseProxy.
    /// </summary>
    unsafe internal class AuthenticationCallbackProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IAuthenticationCallback
    {
        internal AuthenticationCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
