using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AbTest
{
    /// <summary>
    /// Thin proxy binding IABTest to a native object via BaseProxy.
    /// </summary>
    internal class ABTestProxy : BaseProxy, IABTest
    {
        internal unsafe ABTestProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
