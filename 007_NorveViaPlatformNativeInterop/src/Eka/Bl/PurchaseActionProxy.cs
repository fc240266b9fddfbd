using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Thin proxy binding IPurchaseAction to a native object through BaseProxy.
    /// </summary>
    internal class PurchaseActionProxy : BaseProxy, IPurchaseAction
    {
        internal unsafe PurchaseActionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
