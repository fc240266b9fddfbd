/*
 * Presents a native eka.IObject as IFeatureUsageControl and relies on BaseProxy for everything;
 * its constructor just passes on both native pointers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    internal class FeatureUsageControlProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IFeatureUsageControl
    {
        unsafe internal FeatureUsageControlProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
