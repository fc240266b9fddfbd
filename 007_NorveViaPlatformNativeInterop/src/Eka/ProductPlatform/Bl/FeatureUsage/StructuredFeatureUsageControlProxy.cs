using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    /// <summary>
    /// Thin proxy binding IStructuredFeatureUsageControl to a native object through BaseProxy.
    /// </summary>
    internal class StructuredFeatureUsageControlProxy : BaseProxy, IStructuredFeatureUsageControl
    {
        internal unsafe StructuredFeatureUsageControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
