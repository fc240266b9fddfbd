namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using NorveVia.Platform.NativeInterop.Common;

    /// <summary>
    /// Thin managed wrapper over a native object; all behaviour is inherited from BaseProxy without
    /// additions.
    /// </summary>
    unsafe internal class UcpAccountLicensesOperationsProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IUcpAccountLicensesOperations
    {
        internal UcpAccountLicensesOperationsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
    }
}
