namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native object; all behaviour is inherited from BaseProxy
    /// unchanged.
    /// </summary>
    unsafe internal class UcpAccountRequestsProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IUcpAccountRequests
    {
        internal UcpAccountRequestsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
