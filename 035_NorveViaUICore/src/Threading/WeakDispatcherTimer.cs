/*
 * Builds DispatcherTimers on the current application's dispatcher, so ticks run on its thread at
 * the given priority, with the handler attached through WeakEventHandler.Wrap. Create returns a
 * stopped timer; CreateAndStart also starts it.
 */
namespace NorveVia.UI.Core.Threading
{
  using NorveVia.UI.Framework.Guards;
  using NorveVia.UI.Framework.Weak;
  using System;
  using System.Windows;
  using System.Windows.Threading;

  [Obsolete("Use TimerFactory class")]
  public static class WeakDispatcherTimer
  {
    //---------------------------------------------------------------------

    public static DispatcherTimer Create(
      EventHandler  onTimer,
      TimeSpan      interval,
      DispatcherPriority dispatcherPriority = DispatcherPriority.Background
      ) {
      // A WPF Application must exist; the guard rejects a null Application.Current.
      Application app = Application.Current.
        EnsureIsNotNull();

      DispatcherTimer timer = new DispatcherTimer( dispatcherPriority, app.Dispatcher );
      timer.Interval = interval;
      // When Wrap invokes this callback, the handler is detached from Tick and the timer is
      // stopped.
      timer.Tick += WeakEventHandler.Wrap( onTimer, (eh) => {
        timer.Tick -= eh;
        timer.Stop();
      } );

      return timer;
    }

    //---------------------------------------------------------------------

    public static DispatcherTimer CreateAndStart(
      EventHandler  onTimer,
      TimeSpan      interval,
      DispatcherPriority dispatcherPriority = DispatcherPriority.Background
      ) {
      
      DispatcherTimer timer = Create( onTimer, interval, dispatcherPriority );
      timer.Start();
      return timer;
    }

    //---------------------------------------------------------------------
  }
}
