/*
 * Exposes a native ABTest control object as IABTestControl. The pointers go unchanged to
 * BaseProxy, and every explicit member throws the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AbTest
{
    internal class ABTestControlProxy : BaseProxy, IABTestControl
    {
        internal unsafe ABTestControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// GetSettings returns no ResultCode, and the out settings EkaStruct is never assigned,
        /// whatever serId is.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl.GetSettings(uint @serId, out global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither statistics method records anything before throwing. eventGroup, eventAction, the
        /// source and action strings, and payload are all ignored.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl.AddStatistics(global::NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup @eventGroup, global::NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction @eventAction, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @payload) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl.AddStatisticsWithStrings(string @source, string @action, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @payload) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Finish returns no ResultCode; the exception is its only result.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestControl.Finish() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
