/*
 * Adapts a native structured feature usage control to IStructuredFeatureUsageControl through
 * BaseProxy. Both explicit members throw the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    internal class StructuredFeatureUsageControlProxy : BaseProxy, IStructuredFeatureUsageControl
    {
        internal unsafe StructuredFeatureUsageControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// source, action and the statisticData EkaStruct are not read, so nothing is buffered for
        /// Flush.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IStructuredFeatureUsageControl.AddData(string @source, string @action, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @statisticData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This Flush is declared to return bool, unlike the ResultCode-returning Flush in
        /// FeatureUsageControlProxy, but it produces neither.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IStructuredFeatureUsageControl.Flush() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
