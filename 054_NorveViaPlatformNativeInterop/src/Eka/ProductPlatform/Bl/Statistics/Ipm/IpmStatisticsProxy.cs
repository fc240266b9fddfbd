/*
 * Presents a native eka.IObject as IIpmStatistics; the constructor only forwards the object and
 * service-locator pointers to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm
{
    internal class IpmStatisticsProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IIpmStatistics
    {
        unsafe internal IpmStatisticsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
