/*
 * Typed overloads let callers wrap common event-handler delegate types without spelling out a
 * generic argument, and every overload forwards to Create. Create checks that the handler and its
 * Target are non-null. It then returns whatever WeakEventHandlerFactory.Wrap builds from the
 * handler and the optional cleanup callback, so the result has the same delegate type as the
 * input.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;
using NorveVia.UI.Framework.Events;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Events;

public static class WeakEventHandler
{
    public static Action Wrap(Action eh, Action<Action> cleanup)
    {
        return Create(eh, cleanup);
    }

    public static Action<TArg1> Wrap<TArg1>(Action<TArg1> eh, Action<Action<TArg1>> cleanup)
    {
        return Create(eh, cleanup);
    }

    public static Action<TArg1, TArg2> Wrap<TArg1, TArg2>(Action<TArg1, TArg2> eh, Action<Action<TArg1, TArg2>> cleanup)
    {
        return Create(eh, cleanup);
    }

    public static Action<TArg1, TArg2, TArg3> Wrap<TArg1, TArg2, TArg3>(Action<TArg1, TArg2, TArg3> eh, Action<Action<TArg1, TArg2, TArg3>> cleanup)
    {
        return Create(eh, cleanup);
    }

    /// <summary>
    /// Covers delegate types without a dedicated overload; when an argument matches a concrete
    /// overload exactly, C# overload resolution prefers that non-generic overload over this generic
    /// one.
    /// </summary>
    public static TEventHandler Wrap<TEventHandler>(this TEventHandler eh, Action<TEventHandler> cleanup) where TEventHandler : Delegate
    {
        return Create(eh, cleanup);
    }

    public static EventHandler Wrap(EventHandler eh, Action<EventHandler> cleanup)
    {
        return Create(eh, cleanup);
    }

    public static EventHandler<TEventArgs> Wrap<TEventArgs>(EventHandler<TEventArgs> eh, Action<EventHandler<TEventArgs>> cleanup) where TEventArgs : EventArgs
    {
        return Create(eh, cleanup);
    }

    public static SessionEndingEventHandler Wrap(SessionEndingEventHandler eh, Action<SessionEndingEventHandler> cleanup)
    {
        return Create(eh, cleanup);
    }

    public static PropertyChangedEventHandler Wrap(PropertyChangedEventHandler eh, Action<PropertyChangedEventHandler> cleanup)
    {
        return Create(eh, cleanup);
    }

    public static CancelEventHandler Wrap(CancelEventHandler eh, Action<CancelEventHandler> cleanup)
    {
        return Create(eh, cleanup);
    }

    public static DataEventHandler<TType> Wrap<TType>(DataEventHandler<TType> eh, Action<DataEventHandler<TType>> cleanup)
    {
        return Create(eh, cleanup);
    }

    /// <summary>
    /// The cleanup argument may be null and is passed through unchanged.
    /// </summary>
    internal static TEventHandler Create<TEventHandler>(TEventHandler eventHandler, Action<TEventHandler> cleanup = null) where TEventHandler : Delegate
    {
        Guard.ArgumentIsNotNull(eventHandler);
        // Target is null for a static-method delegate, so only instance-method handlers pass this
        // check.
        Guard.ArgumentIsNotNull(eventHandler.Target);
        return WeakEventHandlerFactory.Wrap(eventHandler, cleanup);
    }
} // class WeakEventHandler
