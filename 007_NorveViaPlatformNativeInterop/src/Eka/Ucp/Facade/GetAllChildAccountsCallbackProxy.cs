namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native callback object; all behaviour is inherited from
    /// BaseProxy.
    /// </summary>
    unsafe internal class GetAllChildAccountsCallbackProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IGetAllChildAccountsCallback
    {
        internal GetAllChildAccountsCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
