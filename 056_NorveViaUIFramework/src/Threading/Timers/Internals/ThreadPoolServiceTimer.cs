/*
 * A service timer whose inner timer is built by TimerFactory.CreateOnTp with TimerOptions.None;
 * BaseLogic creates these for its timers.
 */
using NorveVia.UI.Framework.Storage.Mutable;
using System;

namespace NorveVia.UI.Framework.Threading.Timers.Internals
{
    internal sealed class ThreadPoolServiceTimer : BaseServiceTimer
    {
        public ThreadPoolServiceTimer(
            object owner,
            Action tickAction,
            MutableParameter<TimeSpan> interval) :
            base(owner, tickAction, interval,
                    () => TimerFactory.CreateOnTp(null, default, TimerOptions.None))
        { }
    }
}
