// Stand-in for the native side of the compatible base product events: no factory id is given for them, so no native
// source attaches the sink; the subscription subscribes to nothing.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// The managed sink of the compatible base product events, in the way of the interop's other event sinks:
    /// the base product's installation state changed.
    /// </summary>
    public class CompatibleBaseProductEvents
    {
        public delegate void OnInstallationStateChangedHandler(KlProduct.State state);

        public event OnInstallationStateChangedHandler OnInstallationStateChangedEvent;
    }

    /// <summary>
    /// Stand-in: the subscription to the compatible base product events that 055's
    /// CompatibleBaseProductControllerWrapper takes from the container.
    /// </summary>
    public sealed class CompatibleBaseProductEventsSubscription : CompatibleBaseProductEvents
    {
    }
}
