using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    /// <summary>
    /// Thin proxy binding IUiStatisticsControl to a native object through BaseProxy.
    /// </summary>
    internal class UiStatisticsControlProxy : BaseProxy, IUiStatisticsControl
    {
        internal unsafe UiStatisticsControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
