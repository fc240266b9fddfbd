/*
 * Presents a native eka.IObject as IUiStatisticsControl by forwarding the object and
 * service-locator pointers to BaseProxy; nothing else is declared.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    internal class UiStatisticsControlProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IUiStatisticsControl
    {
        unsafe internal UiStatisticsControlProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
