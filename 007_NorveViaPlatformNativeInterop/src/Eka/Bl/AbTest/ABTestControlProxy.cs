using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AbTest
{
    /// <summary>
    /// Thin proxy binding IABTestControl to a native object through BaseProxy.
    /// </summary>
    internal class ABTestControlProxy : BaseProxy, IABTestControl
    {
        internal unsafe ABTestControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
