/*
 * Finds the storage for a parameter id through the id's own enum type and wraps it in a
 * MutableParameter. An id of type E looks up IMutableParameterStorage<E> in the ServiceLocator;
 * for example, TimerIntervals ids reach TimerIntervalParameterStorage through the Module mapping.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using System;

namespace NorveVia.UI.Framework.Storage.Mutable.Internals
{
    [RegisterType(LifetimeType.Singleton, typeof(IMutableParameterProvider))]
    internal sealed class MutableParameterProvider : IMutableParameterProvider
    {
        public MutableParameter<TValue> GetParameter<TValue>(Enum parameterId)
        {
            var storageType = typeof(IMutableParameterStorage<>).MakeGenericType(parameterId.GetType());
            var storage = Guard.EnsureIsInstanceOfType<IMutableParameterStorage>(ServiceLocator.GetService(storageType));
            return new MutableParameter<TValue>(storage, parameterId);
        }
    }
}
