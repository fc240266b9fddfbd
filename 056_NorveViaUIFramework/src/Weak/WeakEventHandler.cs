using System;
using NorveVia.UI.Framework.Events;

namespace NorveVia.UI.Framework.Weak
{
    /// <summary>
    /// Wraps event handlers so that the event source holds their targets only weakly; see
    /// <see cref="WeakEventHandlerFactory.Wrap{TDelegate}"/>. Subscribe the returned wrapper; it
    /// passes itself to the cleanup action once the target has been collected.
    /// </summary>
    public static class WeakEventHandler
    {
        public static EventHandler Wrap(EventHandler handler, Action<EventHandler> cleanup)
            => WeakEventHandlerFactory.Wrap(handler, cleanup);

        public static EventHandler<TArgs> Wrap<TArgs>(EventHandler<TArgs> handler, Action<EventHandler<TArgs>> cleanup)
            => WeakEventHandlerFactory.Wrap(handler, cleanup);

        public static Action Wrap(Action handler, Action<Action> cleanup)
            => WeakEventHandlerFactory.Wrap(handler, cleanup);

        public static Action<T> Wrap<T>(Action<T> handler, Action<Action<T>> cleanup)
            => WeakEventHandlerFactory.Wrap(handler, cleanup);

        public static TDelegate Wrap<TDelegate>(TDelegate handler, Action<TDelegate> cleanup) where TDelegate : Delegate
            => WeakEventHandlerFactory.Wrap(handler, cleanup);
    }

    /// <summary>
    /// <see cref="WeakEventHandler"/> for any delegate type.
    /// </summary>
    public static class WeakEventHandlerFactory<TDelegate> where TDelegate : Delegate
    {
        public static TDelegate Create(TDelegate handler, Action<TDelegate> cleanup)
            => WeakEventHandlerFactory.Wrap(handler, cleanup);
    }
}
