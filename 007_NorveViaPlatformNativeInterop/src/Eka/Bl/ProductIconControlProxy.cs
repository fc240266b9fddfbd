using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Thin proxy binding IProductIconControl to a native object through BaseProxy.
    /// </summary>
    internal class ProductIconControlProxy : BaseProxy, IProductIconControl
    {
        internal unsafe ProductIconControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
