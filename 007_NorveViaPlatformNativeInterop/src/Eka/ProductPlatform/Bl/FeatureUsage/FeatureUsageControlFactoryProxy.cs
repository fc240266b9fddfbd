/*
 * Exposes a native feature usage control factory as IFeatureUsageControlFactory, passing both
 * pointers unchanged to BaseProxy. Each explicit member throws the exception
 * NativeObjectCall.Absent() returns, so no control of any kind is created.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    internal class FeatureUsageControlFactoryProxy : BaseProxy, IFeatureUsageControlFactory
    {
        internal unsafe FeatureUsageControlFactoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The three out-based Create methods return no ResultCode and leave their out control
        /// unassigned, whatever featureName is. In particular, no FeatureUsageControlProxy,
        /// UiStatisticsControlProxy or StructuredFeatureUsageControlProxy is constructed here.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControlFactory.CreateControl(string @featureName, out global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControl @control) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControlFactory.CreateUiStatisticsControl(string @featureName, out global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiStatisticsControl @control) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControlFactory.CreateStructuredFeatureUsageControl(string @featureName, out global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IStructuredFeatureUsageControl @control) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// CreateUiTechnicalStatisticsControl returns its control directly rather than through an
        /// out parameter, yet it still throws, so callers get neither a control nor null.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiTechnicalStatisticsControl global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IFeatureUsageControlFactory.CreateUiTechnicalStatisticsControl() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
