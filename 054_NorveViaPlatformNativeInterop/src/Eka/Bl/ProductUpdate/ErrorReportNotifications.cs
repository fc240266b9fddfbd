/*
 * Turns a native error-report callback into a managed event. OnErrorReportCreated passes the
 * report type and path to every attached handler. The first handler added calls Subscribe unless
 * m_isSubscribed is already 1. The constructor and SetCleanupFunction are the only other places
 * here that set that flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

using NorveVia.Platform.NativeInterop;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
  public partial class ErrorReportNotifications: IErrorReportNotifications
  {
    public delegate void OnErrorReportCreatedHandler(ReportType reportType, String filesFodlerPath);

    // Event.
    private OnErrorReportCreatedHandler m_OnErrorReportCreatedHandler;

    public event OnErrorReportCreatedHandler OnErrorReportCreatedEvent
    {
      add
      {
        lock (this)
          m_OnErrorReportCreatedHandler += value;

        // CompareExchange makes adds that run at the same time call Subscribe just once: the first
        // swaps 0 for 1 and subscribes, and later ones see 1 and skip. The handler is attached
        // first, so it is already there for any callback that follows the subscription.
        if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }

      remove
      {
        lock (this)
          m_OnErrorReportCreatedHandler -= value;
      }
    }

    [SpecialName]
    public void raise_OnErrorReportCreatedEvent(ReportType reportType, String filesFodlerPath)
    {
      // Copying the delegate first keeps a remove on another thread from nulling the field between
      // the check and the call.
      OnErrorReportCreatedHandler handler = m_OnErrorReportCreatedHandler;
      if (handler != null)
        handler(reportType, filesFodlerPath);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IErrorReportNotifications.OnErrorReportCreated(ReportType reportType, String filesFodlerPath)
    {
      try
      {
        this.raise_OnErrorReportCreatedEvent(reportType, filesFodlerPath);
      }
      catch (Exception ex)
      {
        // A handler's exception goes to the policy instead of back to the native caller, and true
        // is returned in either case.
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
      }
      return true;
    }

    internal unsafe ErrorReportNotifications()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      // Setting the flag to 1 here means the next first add skips Subscribe, because
      // CompareExchange no longer finds 0.
      m_isSubscribed = 1;
    }

    protected virtual void Subscribe()
    {
    }

    #region IQueryInterface

    public virtual T QueryInterface<T>()
    {
      throw new NotSupportedException();
    }

    #endregion

    #region IDisposable

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private void ReleaseResources()
    {
      ReleaseNativeResources();
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ReleaseNativeResources();
      }
      else
      {
        ReleaseNativeResources();
      }
    }

    #endregion

    private unsafe CleanupFunctor* m_cleanupFunction;

    private int m_isSubscribed;
  }
}
