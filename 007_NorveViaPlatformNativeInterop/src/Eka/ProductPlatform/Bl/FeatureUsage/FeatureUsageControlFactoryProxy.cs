using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    /// <summary>
    /// Thin proxy binding IFeatureUsageControlFactory to a native object through BaseProxy.
    /// </summary>
    internal class FeatureUsageControlFactoryProxy : BaseProxy, IFeatureUsageControlFactory
    {
        internal unsafe FeatureUsageControlFactoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
