// The other half of SupportInfoCollectorEvents (its file calls ReleaseNative and declares none), and a stand-in
// for the native side of its subscription: the interop's factory hands each new one its native source and
// service locator (the id is the factory's), and the native product (a host that can't be had) would attach it
// there. Its events are raised through the ISupportInfoCollectorEvents sink that SupportInfoCollectorEvents
// implements.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    public partial class SupportInfoCollectorEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            m_cleanupFunction = null;
        }
    }

    [Interface(Id = 1594948107u)]
    public sealed class SupportInfoCollectorEventsSubscription : SupportInfoCollectorEvents
    {
        internal unsafe SupportInfoCollectorEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
