// Stand-in for the native side of the product compatibility events: the sink is built, no native source attaches it.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// The managed sink of the product compatibility events (IKlProductCompatibilityEvents), in the way of the
    /// interop's other event sinks: the native call raises the event; an exception of a subscriber goes to the
    /// interop's exception policy and the call still answers true.
    /// </summary>
    public class KlProductCompatibilityEvents : IKlProductCompatibilityEvents
    {
        public delegate void OnProductSupportFlagsChangedHandler();

        public event OnProductSupportFlagsChangedHandler OnProductSupportFlagsChangedEvent;

        [return: MarshalAs(UnmanagedType.U1)]
        bool IKlProductCompatibilityEvents.OnProductSupportFlagsChanged()
        {
            try
            {
                OnProductSupportFlagsChangedEvent?.Invoke();
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            GC.KeepAlive(this);
            return true;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
    }

    /// <summary>
    /// Stand-in: the subscription to the product compatibility events, as the proxy factory makes it (id
    /// 2140982171) and the views register it. The native subscription is the product's (a host that can't be had
    /// here): the events are raised through the IKlProductCompatibilityEvents sink.
    /// </summary>
    [Interface(Id = 2140982171u)]
    public sealed class KlProductCompatibilityEventsSubscription : KlProductCompatibilityEvents
    {
        internal unsafe KlProductCompatibilityEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
