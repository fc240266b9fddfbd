namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native callback object; all behaviour is inherited from
    /// BaseProxy without additions.
    /// </summary>
    unsafe internal class GetUisDiscoveryExternalIdentityProvidersCallbackProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IGetUisDiscoveryExternalIdentityProvidersCallback
    {
        internal GetUisDiscoveryExternalIdentityProvidersCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
