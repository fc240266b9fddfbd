// Stand-in for Prism's event aggregator: written from this project's callers; the real library is not served here.
namespace Prism.Events
{
    /// <summary>
    /// Hands out shared events. 044's bootstrapper registers it; no part takes an event from it, so it holds none.
    /// </summary>
    public interface IEventAggregator
    {
    }

    public class EventAggregator : IEventAggregator
    {
    }
}
