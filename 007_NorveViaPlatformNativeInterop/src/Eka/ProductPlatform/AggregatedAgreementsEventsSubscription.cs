using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    /// <summary>
    /// Stand-in for the native product: the aggregated agreements events of the native service, as the proxy
    /// factory makes them (054's Module1.IdToProxyFactory.cs, id 1146481886) and the agreements proxies take them. The native
    /// subscription is the product's (a host that can't be had here): the events are raised through the
    /// IAggregatedAgreementsEvents sink.
    /// </summary>
    [Interface(Id = 1146481886u)]
    public sealed class AggregatedAgreementsEventsSubscription : AggregatedAgreementsEvents
    {
        internal unsafe AggregatedAgreementsEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
