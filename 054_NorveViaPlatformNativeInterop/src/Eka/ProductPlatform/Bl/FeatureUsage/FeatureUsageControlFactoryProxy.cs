/*
 * Presents a native eka.IObject as IFeatureUsageControlFactory; it holds no state of its own and
 * forwards the object and service-locator pointers to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    internal class FeatureUsageControlFactoryProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IFeatureUsageControlFactory
    {
        unsafe internal FeatureUsageControlFactoryProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
