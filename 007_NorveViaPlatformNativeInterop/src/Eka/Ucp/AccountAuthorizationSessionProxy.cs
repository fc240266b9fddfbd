namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native session object; all behaviour is inherited from
    /// BaseProxy.
    /// </summary>
    unsafe internal class AccountAuthorizationSessionProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IAccountAuthorizationSession
    {
        internal AccountAuthorizationSessionProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
