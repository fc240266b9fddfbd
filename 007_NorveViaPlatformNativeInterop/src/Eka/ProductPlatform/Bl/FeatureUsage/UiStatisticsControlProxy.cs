/*
 * Wraps a native UI statistics control as IUiStatisticsControl via BaseProxy, with its single
 * member implemented explicitly.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    internal class UiStatisticsControlProxy : BaseProxy, IUiStatisticsControl
    {
        internal unsafe UiStatisticsControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// AddUiStatistic throws the NativeObjectCall.Absent() exception before reading eventGroup,
        /// eventAction, uiSessionId or statisticData. No statistic is recorded and no bool is
        /// returned.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiStatisticsControl.AddUiStatistic(global::NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup @eventGroup, global::NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction @eventAction, string @uiSessionId, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @statisticData) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
