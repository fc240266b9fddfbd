/*
 * Presents a native eka.IObject as IUiTechnicalStatisticsControl; its one member, the constructor,
 * passes the object and service-locator pointers to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    internal class UiTechnicalStatisticsControlProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IUiTechnicalStatisticsControl
    {
        unsafe internal UiTechnicalStatisticsControlProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
