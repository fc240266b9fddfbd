/*
 * Presents a native eka.IObject as IStructuredFeatureUsageControl; the constructor forwards the
 * object and service-locator pointers to BaseProxy, and no other member is declared.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    internal class StructuredFeatureUsageControlProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IStructuredFeatureUsageControl
    {
        unsafe internal StructuredFeatureUsageControlProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
