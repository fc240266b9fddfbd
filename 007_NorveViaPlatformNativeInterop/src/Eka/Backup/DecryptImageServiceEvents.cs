/*
 * Relays two interface callbacks, a progress percentage and a finishing status, to managed .NET
 * events. Calls arriving through the explicit IDecryptImageServiceEvents methods raise the events,
 * pass any handler exception to NativeInteropExceptionPolicy and report true. Adding the first
 * handler to either event calls Subscribe, unless SetCleanupFunction has already marked the object
 * subscribed. Dispose runs Cleanup.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Platform;
using NorveVia.Components.Platform.Common;

namespace NorveVia.Platform.NativeInterop.Eka.Backup {

public partial class DecryptImageServiceEvents
: IDecryptImageServiceEvents {
  public delegate void OnProgressHandler(uint percent);
  public delegate void OnFinishedHandler(int status);

  private OnProgressHandler m_OnProgressHandler;
  private OnFinishedHandler m_OnFinishedHandler;
  unsafe private CleanupFunctor* m_cleanupFunction;
  /// <summary>
  /// Both events share this flag. It is 0 until the first handler is added or SetCleanupFunction
  /// runs, and 1 after that; nothing here sets it back to 0.
  /// </summary>
  private int m_isSubscribed;

  unsafe internal DecryptImageServiceEvents () {
    m_cleanupFunction = (CleanupFunctor*) 0;
    m_isSubscribed = 0;
  }

  unsafe internal void SetCleanupFunction ( CleanupFunctor* cleanupFunction ) {
    m_cleanupFunction = cleanupFunction;
    // Setting the flag here means no later event add will call Subscribe.
    m_isSubscribed = 1;
  }

  public virtual T QueryInterface<T>() {
    throw new NotSupportedException();
  }
  #region OnProgress

  public event OnProgressHandler OnProgressEvent {
    add {
      lock (this) { m_OnProgressHandler = (OnProgressHandler) Delegate.Combine(m_OnProgressHandler, value); }
      // Only the caller that swaps 0 for 1 runs Subscribe. Adding a progress handler and then a
      // finished handler calls it once, on the first add.
      if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
        this.Subscribe();
      }
    }
    remove {
      lock (this) { m_OnProgressHandler = (OnProgressHandler) Delegate.Remove(m_OnProgressHandler, value); }
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  public void raise_OnProgressEvent ( uint percent ) {
    // Copying the field first keeps the null check and the call on the same delegate, even if
    // another thread removes the last handler in between.
    OnProgressHandler hnd = m_OnProgressHandler;
    if (hnd != null) {
      hnd.Invoke(percent);
    }
    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  bool IDecryptImageServiceEvents.OnProgress ( uint percent ) {
    try {
      raise_OnProgressEvent(percent);
    }
    catch ( Exception exc ) {
      // Handler exceptions end here and do not travel back out through the interface call.
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
    }
    GC.KeepAlive(this);
    // The caller receives true whether or not a handler threw.
    return true;
  }
  #endregion
  #region OnFinished

  public event OnFinishedHandler OnFinishedEvent {
    add {
      lock (this) { m_OnFinishedHandler = (OnFinishedHandler) Delegate.Combine(m_OnFinishedHandler, value); }
      if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
        this.Subscribe();
      }
    }
    remove {
      lock (this) { m_OnFinishedHandler = (OnFinishedHandler) Delegate.Remove(m_OnFinishedHandler, value); }
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  public void raise_OnFinishedEvent ( int status ) {
    OnFinishedHandler hnd = m_OnFinishedHandler;
    if (hnd != null) {
      hnd.Invoke(status);
    }
    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  bool IDecryptImageServiceEvents.OnFinished ( int status ) {
    try {
      raise_OnFinishedEvent(status);
    }
    catch ( Exception exc ) {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
    }
    GC.KeepAlive(this);
    return true;
  }
  #endregion
  #region Subscription implementation

  virtual protected void Subscribe () {
  }
  #endregion
  #region Disposal

  /// <summary>
  /// Cleanup runs on both branches, so the disposing argument does not change what is done.
  /// </summary>
  virtual protected void Dispose ( [MarshalAs(UnmanagedType.U1)]bool disposing ) {
    if (disposing) {
      Cleanup();
    }
    else {
      Cleanup();
    }
  }

  public void Dispose () {
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
  #endregion
}
}
