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
    }
}
