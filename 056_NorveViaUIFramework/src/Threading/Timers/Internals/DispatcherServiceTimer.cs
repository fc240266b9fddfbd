/*
 * A service timer whose inner timer is built by TimerFactory.CreateOnUi with
 * DispatcherPriority.Background and TimerOptions.None; the owner check and interval tracking come
 * from BaseServiceTimer.
 */
using NorveVia.UI.Framework.Storage.Mutable;
using System;
using System.Windows.Threading;

namespace NorveVia.UI.Framework.Threading.Timers.Internals
{
    internal sealed class DispatcherServiceTimer : BaseServiceTimer
    {
        public DispatcherServiceTimer(
            object owner,
            Action tickAction,
            MutableParameter<TimeSpan> interval) :
            base(owner, tickAction, interval,
                    () => TimerFactory.CreateOnUi(null, default, DispatcherPriority.Background, TimerOptions.None))
        { }
    }
}
