namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native object; all behaviour is inherited from BaseProxy without
    /// any additions.
    /// </summary>
    unsafe internal class UcpAccountIssuedLicenseOperationsProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IUcpAccountIssuedLicenseOperations
    {
        internal UcpAccountIssuedLicenseOperationsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
