/*
 * Turns three interface callbacks into managed events: a change of auto-detection state, a change
 * of scan state, and a changed list of weak settings. Each event class follows the same path. The
 * explicit interface method calls raise, which invokes a snapshot of the handlers. Any exception
 * is passed to NativeInteropExceptionPolicy, and true is returned. In each class, the first
 * handler added calls Subscribe unless SetCleanupFunction already set the flag. The scan-manager
 * and operation-result proxies hand their native pointers to BaseProxy, and every scan-manager
 * member throws the exception from NativeObjectCall.Absent.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Platform;
using NorveVia.Components.Platform.Common;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings {

public partial class WeakSettingsAutoDetectionStateEvents
: IWeakSettingsAutoDetectionStateEvents {
  /// <summary>
  /// The bool crosses the interop boundary as a single byte, matching the U1 marshaling on the
  /// interface method.
  /// </summary>
  public delegate void OnWeakSettingsAutoDetectionStateChangedHandler([MarshalAs(UnmanagedType.U1)]bool isEnabled);

  private OnWeakSettingsAutoDetectionStateChangedHandler m_OnWeakSettingsAutoDetectionStateChangedHandler;
  unsafe private CleanupFunctor* m_cleanupFunction;
  /// <summary>
  /// This flag is 0 at construction. It becomes 1 when the first handler is added or when
  /// SetCleanupFunction runs, and removing handlers never resets it.
  /// </summary>
  private int m_isSubscribed;

  unsafe internal WeakSettingsAutoDetectionStateEvents () {
    m_cleanupFunction = (CleanupFunctor*) 0;
    m_isSubscribed = 0;
  }

  unsafe internal void SetCleanupFunction ( CleanupFunctor* cleanupFunction ) {
    m_cleanupFunction = cleanupFunction;
    // A cleanup function supplied from outside counts as an existing subscription, so a later add
    // skips Subscribe.
    m_isSubscribed = 1;
  }

  /// <summary>
  /// This always throws NotSupportedException, so no other interface can be obtained from an
  /// instance.
  /// </summary>
  public virtual T QueryInterface<T>() {
    throw new NotSupportedException();
  }
  #region OnWeakSettingsAutoDetectionStateChanged

  public event OnWeakSettingsAutoDetectionStateChangedHandler OnWeakSettingsAutoDetectionStateChangedEvent {
    add {
      lock (this) { m_OnWeakSettingsAutoDetectionStateChangedHandler = (OnWeakSettingsAutoDetectionStateChangedHandler) Delegate.Combine(m_OnWeakSettingsAutoDetectionStateChangedHandler, value); }
      // If two threads add the first handler together, only the one whose CompareExchange sees 0
      // calls Subscribe; the other sees 1 and skips it.
      if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
        this.Subscribe();
      }
    }
    remove {
      lock (this) { m_OnWeakSettingsAutoDetectionStateChangedHandler = (OnWeakSettingsAutoDetectionStateChangedHandler) Delegate.Remove(m_OnWeakSettingsAutoDetectionStateChangedHandler, value); }
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  public void raise_OnWeakSettingsAutoDetectionStateChangedEvent ( [MarshalAs(UnmanagedType.U1)]bool isEnabled ) {
    // The local copy is taken once, so a handler removed mid-call still runs this time.
    OnWeakSettingsAutoDetectionStateChangedHandler hnd = m_OnWeakSettingsAutoDetectionStateChangedHandler;
    if (hnd != null) {
      hnd.Invoke(isEnabled);
    }
    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  bool IWeakSettingsAutoDetectionStateEvents.OnWeakSettingsAutoDetectionStateChanged ( [MarshalAs(UnmanagedType.U1)]bool isEnabled ) {
    try {
      // Handlers run in the order they were added. If one throws, the rest are skipped and the
      // exception goes to the catch below.
      raise_OnWeakSettingsAutoDetectionStateChangedEvent(isEnabled);
    }
    catch ( Exception exc ) {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
    }
    GC.KeepAlive(this);
    // True is returned even when a handler failed.
    return true;
  }
  #endregion
  #region Subscription implementation

  virtual protected void Subscribe () {
  }
  #endregion
  #region Disposal

  /// <summary>
  /// Both branches call Cleanup, so disposal and any other caller do the same work.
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

/// <summary>
/// Passes the native scan manager's object and service locator pointers to BaseProxy, and keeps no
/// fields of its own.
/// </summary>
internal class WeakSettingsScanManagerProxy
: BaseProxy, IWeakSettingsScanManager {

  unsafe internal WeakSettingsScanManagerProxy ( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator )
  : base(@object, serviceLocator) {
  }

  // The native scan manager is the product's: without it every call fails.
  bool IWeakSettingsScanManager.CancelScan() => throw NativeObjectCall.Absent();
  /// <summary>
  /// The ref argument keeps the caller's value, because the throw happens before anything is
  /// written to it.
  /// </summary>
  bool IWeakSettingsScanManager.GetWeakSettingsScanState(ref WeakSettingsScanState state) => throw NativeObjectCall.Absent();
  /// <summary>
  /// This member behaves in the same way: lastRunTime is left as the caller set it.
  /// </summary>
  bool IWeakSettingsScanManager.GetWeakSettingsScanLastRunTime(ref DateTime lastRunTime) => throw NativeObjectCall.Absent();
}

public partial class WeakSettingsScanStateEvents
: IWeakSettingsScanStateEvents {
  /// <summary>
  /// The scan state value is passed to handlers exactly as it arrives at the interface method.
  /// </summary>
  public delegate void OnWeakSettingsScanStateChangedHandler(WeakSettingsScanState newState);

  private OnWeakSettingsScanStateChangedHandler m_OnWeakSettingsScanStateChangedHandler;
  unsafe private CleanupFunctor* m_cleanupFunction;
  /// <summary>
  /// This flag works as in the auto-detection class but belongs to this instance alone, so each
  /// events object calls Subscribe on its own first add.
  /// </summary>
  private int m_isSubscribed;

  unsafe internal WeakSettingsScanStateEvents () {
    m_cleanupFunction = (CleanupFunctor*) 0;
    m_isSubscribed = 0;
  }

  unsafe internal void SetCleanupFunction ( CleanupFunctor* cleanupFunction ) {
    m_cleanupFunction = cleanupFunction;
    m_isSubscribed = 1;
  }

  public virtual T QueryInterface<T>() {
    throw new NotSupportedException();
  }
  #region OnWeakSettingsScanStateChanged

  public event OnWeakSettingsScanStateChangedHandler OnWeakSettingsScanStateChangedEvent {
    add {
      lock (this) { m_OnWeakSettingsScanStateChangedHandler = (OnWeakSettingsScanStateChangedHandler) Delegate.Combine(m_OnWeakSettingsScanStateChangedHandler, value); }
      // The first add on this object calls Subscribe. Later adds, or any add after
      // SetCleanupFunction, skip it.
      if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
        this.Subscribe();
      }
    }
    remove {
      lock (this) { m_OnWeakSettingsScanStateChangedHandler = (OnWeakSettingsScanStateChangedHandler) Delegate.Remove(m_OnWeakSettingsScanStateChangedHandler, value); }
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  public void raise_OnWeakSettingsScanStateChangedEvent ( WeakSettingsScanState newState ) {
    OnWeakSettingsScanStateChangedHandler hnd = m_OnWeakSettingsScanStateChangedHandler;
    if (hnd != null) {
      hnd.Invoke(newState);
    }
    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  bool IWeakSettingsScanStateEvents.OnWeakSettingsScanStateChanged ( WeakSettingsScanState newState ) {
    try {
      // Whatever a handler throws is caught below, so the interface call still returns true.
      raise_OnWeakSettingsScanStateChangedEvent(newState);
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
  /// Cleanup runs whichever value disposing has.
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

public partial class WeakSettingsPerUserFacadeEvents
: IWeakSettingsPerUserFacadeEvents {
  /// <summary>
  /// The list goes to handlers as received. A null list reaches them as null, since raise does not
  /// check it, and each handler sees the same list instance.
  /// </summary>
  public delegate void OnWeakSettingsChangedHandler(IList<WeakSettingInfo> weakSettings);

  private OnWeakSettingsChangedHandler m_OnWeakSettingsChangedHandler;
  unsafe private CleanupFunctor* m_cleanupFunction;
  private int m_isSubscribed;

  unsafe internal WeakSettingsPerUserFacadeEvents () {
    m_cleanupFunction = (CleanupFunctor*) 0;
    m_isSubscribed = 0;
  }

  unsafe internal void SetCleanupFunction ( CleanupFunctor* cleanupFunction ) {
    m_cleanupFunction = cleanupFunction;
    m_isSubscribed = 1;
  }

  public virtual T QueryInterface<T>() {
    throw new NotSupportedException();
  }
  #region OnWeakSettingsChanged

  public event OnWeakSettingsChangedHandler OnWeakSettingsChangedEvent {
    add {
      lock (this) { m_OnWeakSettingsChangedHandler = (OnWeakSettingsChangedHandler) Delegate.Combine(m_OnWeakSettingsChangedHandler, value); }
      if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
        this.Subscribe();
      }
    }
    remove {
      // Removing a handler that was never added leaves the list unchanged, and the subscribed flag
      // stays as it is.
      lock (this) { m_OnWeakSettingsChangedHandler = (OnWeakSettingsChangedHandler) Delegate.Remove(m_OnWeakSettingsChangedHandler, value); }
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  public void raise_OnWeakSettingsChangedEvent ( IList<WeakSettingInfo> weakSettings ) {
    OnWeakSettingsChangedHandler hnd = m_OnWeakSettingsChangedHandler;
    if (hnd != null) {
      // Every handler gets the same list reference, so a change one handler makes to the list is
      // visible to the handlers after it.
      hnd.Invoke(weakSettings);
    }
    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  bool IWeakSettingsPerUserFacadeEvents.OnWeakSettingsChanged ( IList<WeakSettingInfo> weakSettings ) {
    try {
      // Handler exceptions, including those from reading a null list, are caught below rather than
      // returned to the caller.
      raise_OnWeakSettingsChangedEvent(weakSettings);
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

/// <summary>
/// Declares only a constructor that hands both native pointers to BaseProxy.
/// </summary>
internal class WeakSettingsOperationResultProxy
: BaseProxy, IWeakSettingsOperationResult {

  unsafe internal WeakSettingsOperationResultProxy ( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator )
  : base(@object, serviceLocator) {
  }
}
}
