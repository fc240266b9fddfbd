// The base of the native subscription callback contracts (ISimplifiedModeEvents, IMdrBlobStateEvents, ...):
// missing from the native layouts. Its callers only derive from it and call none of its members, so it
// declares none.
namespace NativeLayouts
{
    public interface ISubscriptionCallback
    {
    }
}
