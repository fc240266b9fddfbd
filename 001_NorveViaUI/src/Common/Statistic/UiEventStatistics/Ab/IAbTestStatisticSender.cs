/*
 * Writes A/B-test statistic events and tells whether a business identifier belongs to an A/B test.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.Ab
{
    public interface IAbTestStatisticSender
    {
        void WriteEvent(EventGroup eventGroup, EventAction eventAction, EkaStruct payload);
        bool IsAb(string businessId);
    }
}
