/*
 * Supplies timer intervals keyed by TimerIntervals members, reading each member's integer value as
 * milliseconds: a member with value 250 yields a TimeSpan of 0.25 seconds.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.Storage.Mutable;
using System;

namespace NorveVia.UI.Framework.Threading.Timers
{
    [RegisterType(LifetimeType.Singleton, typeof(IMutableParameterStorage<TimerIntervals>))]
    public sealed class TimerIntervalParameterStorage : IMutableParameterStorage<TimerIntervals>
    {
        public object GetParameter(Enum parameterId)
        {
            var timerIntervalId = Guard.EnsureArgumentIsInstanceOfType<TimerIntervals>(parameterId);
            var timerIntervalValue = TimeSpan.FromMilliseconds((int)timerIntervalId);
            return timerIntervalValue;
        }

        /// <summary>
        /// Only this class can raise the event and it never does, so a MutableParameter built on
        /// this storage keeps the value it read first.
        /// </summary>
        public event Action<Enum> ParameterChanged = id => { };
    }
}
