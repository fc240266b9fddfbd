/*
 * Presents a native object as ITrafficStatisticsProvider through BaseProxy. Both queries take a
 * start, an end and a TrafficStatPeriod, and both throw the exception from
 * NativeObjectCall.Absent().
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Component intended to Get Outgoing/Incoming/Incomming-drop/Outgoing-drop data
    /// </summary>
    internal class TrafficStatisticsProviderProxy : BaseProxy,  ITrafficStatisticsProvider
    {
        /// <summary>
        /// Forwards both pointers to BaseProxy.
        /// </summary>
        unsafe internal TrafficStatisticsProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// Declared to return TrafficStatistics for the range. Nothing checks that periodStart
        /// comes before periodEnd, because the body throws first.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficStatistics global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ITrafficStatisticsProvider.GetTrafficStatistics(global::System.DateTime @periodStart, global::System.DateTime @periodEnd, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficStatPeriod @subperiodType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Takes the same parameters as the call above but returns a TrafficAmount. It throws in
        /// the same way.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficAmount global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ITrafficStatisticsProvider.GetTotalTrafficStatistics(global::System.DateTime @periodStart, global::System.DateTime @periodEnd, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TrafficStatPeriod @subperiodType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
