/*
 * Provides shared do-nothing EventHandler instances, one non-generic and one for each EventArgs
 * type, to use as default handlers.
 */
using System;

namespace NorveVia.UI.Core.Events
{
    public static class Handler
    {
        public static readonly EventHandler Empty = delegate(object o, EventArgs e)
        {
        };
    }
    public static class Handler<T> where T : EventArgs
    {
        public static readonly EventHandler<T> Empty = delegate(object o, T e)
        {
        };
    }
}
