/*
 * Exposes a native UI technical statistics control as IUiTechnicalStatisticsControl through
 * BaseProxy. Both explicit members throw the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    internal class UiTechnicalStatisticsControlProxy : BaseProxy, IUiTechnicalStatisticsControl
    {
        internal unsafe UiTechnicalStatisticsControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// lastAppearedType is ref and keeps the caller's LastStatisticsPeriodAppeared value after
        /// the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiTechnicalStatisticsControl.GetLastAppeared(string @id, ref global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.LastStatisticsPeriodAppeared @lastAppearedType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// count is ref as well, so a caller that starts it at 0 still sees 0.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiTechnicalStatisticsControl.GetCount(string @id, ref uint @count) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
