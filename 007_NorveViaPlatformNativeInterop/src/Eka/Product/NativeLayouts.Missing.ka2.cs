// The base of the native subscription callback contracts (ISimplifiedModeEvents, IMdrBlobStateEvents, ...):
// missing from the native layouts. Its callers only derive from it and call none of its members, so it
// declares none; it is a native interface like the others (its sinks answer QueryInterface, and the UI
// registers their subscriptions as eka services).
namespace NativeLayouts
{
    public interface ISubscriptionCallback : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
    }
}
