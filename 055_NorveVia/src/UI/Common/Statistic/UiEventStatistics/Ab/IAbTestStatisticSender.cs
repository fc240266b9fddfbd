/*
 * Writes A/B statistics events from a group, an action and a native payload, and checks whether a
 * business id is under A/B test.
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
