/*
 * Wraps a data event handler with the weak event handler factory for that delegate type and passes
 * the cleanup callback on unchanged.
 */
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Weak;
using System;

#nullable enable
namespace NorveVia.UI.Common
{
    public static class WeakDataEventHandler
    {
        public static DataEventHandler<TType> Wrap<TType>(DataEventHandler<TType> eh, Action<DataEventHandler<TType>> cleanup)
        {
            return WeakEventHandlerFactory<DataEventHandler<TType>>.Create(eh, cleanup);
        }
    }
}
