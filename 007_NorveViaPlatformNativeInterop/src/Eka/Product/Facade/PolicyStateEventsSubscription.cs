// The other half of PolicyStateEvents (its file calls cleanupFunctor and declares none), and a stand-in for
// the native side of its subscription: the interop's factory hands each new one its native source and service
// locator (the id is the factory's), and the native product (a host that can't be had) would attach it there.
// Its events are raised through the IPolicyStateEvents sink that PolicyStateEvents implements.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    public partial class PolicyStateEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void cleanupFunctor()
        {
            m_cleanupFunction = null;
        }
    }

    [Interface(Id = 1616226272u)]
    public sealed class PolicyStateEventsSubscription : PolicyStateEvents
    {
        internal unsafe PolicyStateEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
