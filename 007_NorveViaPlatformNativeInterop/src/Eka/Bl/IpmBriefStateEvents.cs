/*
 * Passes the native brief-state callback on to managed subscribers of OnBriefStateChangedEvent.
 * The interface method calls the raise method, which invokes a snapshot of the handler list. Any
 * handler exception goes to NativeInteropExceptionPolicy, and the callback reports true either
 * way. Only the add that moves m_isSubscribed from 0 to 1 calls the overridable Subscribe hook.
 * SetCleanupFunction presets the flag to 1, so adds made after it skip Subscribe.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Threading;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class IpmBriefStateEvents : IIpmBriefStateEvents
  {
    public delegate void OnBriefStateChangedHandler ();
    private OnBriefStateChangedHandler m_OnBriefStateChangedHandler = null;
    public event OnBriefStateChangedHandler OnBriefStateChangedEvent
    {
      add
      {
        // Lock-free add: it combines the new handler onto the list last read and publishes the
        // result only if the field still holds that list; otherwise it retries. For example, with
        // A stored, another thread writes A+C first. This CompareExchange then returns A+C instead
        // of A, so the loop runs again and stores A+C+B. With nothing stored, Combine(null, B)
        // yields B itself.
        OnBriefStateChangedHandler previous, current = m_OnBriefStateChangedHandler;
        do
        {
          previous = current;
          current = Interlocked.CompareExchange(ref m_OnBriefStateChangedHandler, (OnBriefStateChangedHandler)Delegate.Combine(previous, value), previous);
        } while (!ReferenceEquals(current, previous));
        if (Interlocked.CompareExchange(ref m_isSubscribed,1,0)==0)
        {
          Subscribe();
        }
      }
      remove
      {
        m_OnBriefStateChangedHandler -= value;
        GC.KeepAlive(this);
      }
    }

    public void raise_OnBriefStateChangedEvent ()
    {
      var localHandler = m_OnBriefStateChangedHandler;
      if (localHandler != null)
      {
        localHandler(  );
      }
      GC.KeepAlive(this);
    }

    bool IIpmBriefStateEvents.OnBriefStateChanged ()
    {
      try
      {
        raise_OnBriefStateChangedEvent(  );
      }
      catch (Exception exception)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
      }
      GC.KeepAlive(this);
      return true;
    }

        private unsafe CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

       internal unsafe IpmBriefStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        protected virtual void Subscribe()
        {

        }

        protected virtual void Dispose(bool disposing)
        {
            Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

  }
}
