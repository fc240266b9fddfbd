using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    /// <summary>
    /// Thin proxy binding IUiTechnicalStatisticsControl to a native object through BaseProxy.
    /// </summary>
    internal class UiTechnicalStatisticsControlProxy : BaseProxy, IUiTechnicalStatisticsControl
    {
        internal unsafe UiTechnicalStatisticsControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
