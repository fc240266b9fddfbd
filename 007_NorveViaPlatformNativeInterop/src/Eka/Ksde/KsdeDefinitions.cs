/*
 * Bridges native interfaces to .NET in two namespaces. Three event classes turn callbacks for a
 * license change, a connection-state change and a Wi-Fi protection-state change into managed
 * events. Two proxies hand native navigator and state-provider objects to BaseProxy. In each event
 * class, the interface method raises the event, sends any handler exception to
 * NativeInteropExceptionPolicy and returns true. The first handler added calls Subscribe unless
 * SetCleanupFunction already set the flag. Every proxy member declared here throws the exception
 * from NativeObjectCall.Absent.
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

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {

internal class KsdeUiNavigatorProxy
: BaseProxy, IKsdeUiNavigator {

  unsafe internal KsdeUiNavigatorProxy ( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator )
  : base(@object, serviceLocator) {
  }
        /// <summary>
        /// Navigate throws before it looks at controlId, so every target gives the same exception
        /// and never a ResultCode.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeUiNavigator.Navigate(global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KsdeNavigationTarget @controlId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

public partial class KsdeLicenseEvents
: IKsdeLicenseEvents {
  /// <summary>
  /// The event carries no arguments, so raise and the interface method take none either.
  /// </summary>
  public delegate void OnKsdeLicenseChangedHandler();

  private OnKsdeLicenseChangedHandler m_OnKsdeLicenseChangedHandler;
  unsafe private CleanupFunctor* m_cleanupFunction;
  /// <summary>
  /// This flag is 0 until the first add or SetCleanupFunction, then stays 1.
  /// </summary>
  private int m_isSubscribed;

  unsafe internal KsdeLicenseEvents () {
    m_cleanupFunction = (CleanupFunctor*) 0;
    m_isSubscribed = 0;
  }

  unsafe internal void SetCleanupFunction ( CleanupFunctor* cleanupFunction ) {
    m_cleanupFunction = cleanupFunction;
    // Once this has run, adding handlers no longer calls Subscribe.
    m_isSubscribed = 1;
  }

  public virtual T QueryInterface<T>() {
    throw new NotSupportedException();
  }
  #region OnKsdeLicenseChanged

  public event OnKsdeLicenseChangedHandler OnKsdeLicenseChangedEvent {
    add {
      lock (this) { m_OnKsdeLicenseChangedHandler = (OnKsdeLicenseChangedHandler) Delegate.Combine(m_OnKsdeLicenseChangedHandler, value); }
      // Only the add whose CompareExchange finds 0 calls Subscribe, so a second handler on this
      // object does not subscribe again.
      if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
        this.Subscribe();
      }
    }
    remove {
      // Removing every handler leaves the flag at 1, so a later add will not call Subscribe again.
      lock (this) { m_OnKsdeLicenseChangedHandler = (OnKsdeLicenseChangedHandler) Delegate.Remove(m_OnKsdeLicenseChangedHandler, value); }
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  public void raise_OnKsdeLicenseChangedEvent () {
    // Reading the field once keeps the null check and the invocation on the same delegate.
    OnKsdeLicenseChangedHandler hnd = m_OnKsdeLicenseChangedHandler;
    if (hnd != null) {
      hnd.Invoke();
    }
    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  bool IKsdeLicenseEvents.OnKsdeLicenseChanged () {
    try {
      raise_OnKsdeLicenseChangedEvent();
    }
    catch ( Exception exc ) {
      // Exceptions from handlers are passed on here and do not leave this method.
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
    }
    GC.KeepAlive(this);
    // The result is true in every case, whether a handler threw or not.
    return true;
  }
  #endregion
  #region Subscription implementation

  virtual protected void Subscribe () {
  }
  #endregion
  #region Disposal

  /// <summary>
  /// Cleanup is called whichever value disposing has.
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

public partial class KsdeVpnConnectionEvents
: IKsdeVpnConnectionEvents {
  /// <summary>
  /// The connection state enum is passed through unchanged, under its declared spelling.
  /// </summary>
  public delegate void OnConnectionStateChangedHandler(InterproductFacade.VpnConectionState state);

  private OnConnectionStateChangedHandler m_OnConnectionStateChangedHandler;
  unsafe private CleanupFunctor* m_cleanupFunction;
  private int m_isSubscribed;

  unsafe internal KsdeVpnConnectionEvents () {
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
  #region OnConnectionStateChanged

  public event OnConnectionStateChangedHandler OnConnectionStateChangedEvent {
    add {
      lock (this) { m_OnConnectionStateChangedHandler = (OnConnectionStateChangedHandler) Delegate.Combine(m_OnConnectionStateChangedHandler, value); }
      if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
        // As in the license class, only the first add on this object, with the flag still 0, calls
        // Subscribe.
        this.Subscribe();
      }
    }
    remove {
      lock (this) { m_OnConnectionStateChangedHandler = (OnConnectionStateChangedHandler) Delegate.Remove(m_OnConnectionStateChangedHandler, value); }
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  public void raise_OnConnectionStateChangedEvent ( InterproductFacade.VpnConectionState state ) {
    OnConnectionStateChangedHandler hnd = m_OnConnectionStateChangedHandler;
    if (hnd != null) {
      // If one handler throws, the handlers added after it are not invoked for this state change.
      hnd.Invoke(state);
    }
    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  bool IKsdeVpnConnectionEvents.OnConnectionStateChanged ( InterproductFacade.VpnConectionState state ) {
    try {
      raise_OnConnectionStateChangedEvent(state);
    }
    catch ( Exception exc ) {
      NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
    }
    GC.KeepAlive(this);
    // True is returned even after a handler failure has been processed.
    return true;
  }
  #endregion
  #region Subscription implementation

  virtual protected void Subscribe () {
  }
  #endregion
  #region Disposal

  /// <summary>
  /// Both branches call Cleanup.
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

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade {

public partial class WiFiProtectionStateEvents
: IWiFiProtectionStateEvents {
  /// <summary>
  /// The state value arrives from the interface method and is passed unchanged to every handler.
  /// </summary>
  public delegate void OnStateChangedHandler(WiFiProtectionState state);

  private OnStateChangedHandler m_OnStateChangedHandler;
  unsafe private CleanupFunctor* m_cleanupFunction;
  private int m_isSubscribed;

  unsafe internal WiFiProtectionStateEvents () {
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
  #region OnStateChanged

  public event OnStateChangedHandler OnStateChangedEvent {
    add {
      lock (this) { m_OnStateChangedHandler = (OnStateChangedHandler) Delegate.Combine(m_OnStateChangedHandler, value); }
      if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
        // The first add calls Subscribe unless SetCleanupFunction has already run on this
        // instance.
        this.Subscribe();
      }
    }
    remove {
      lock (this) { m_OnStateChangedHandler = (OnStateChangedHandler) Delegate.Remove(m_OnStateChangedHandler, value); }
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  public void raise_OnStateChangedEvent ( WiFiProtectionState state ) {
    // A local snapshot keeps the invocation stable against a concurrent remove.
    OnStateChangedHandler hnd = m_OnStateChangedHandler;
    if (hnd != null) {
      hnd.Invoke(state);
    }
    GC.KeepAlive(this);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  bool IWiFiProtectionStateEvents.OnStateChanged ( WiFiProtectionState state ) {
    try {
      raise_OnStateChangedEvent(state);
    }
    catch ( Exception exc ) {
      // Handler exceptions are handled here, and true is still returned below.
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
/// Hands the provider's native pointers to BaseProxy. Each of its three members throws the
/// exception from NativeObjectCall.Absent.
/// </summary>
internal class WiFiProtectionStateProviderProxy
: BaseProxy, IWiFiProtectionStateProvider {

  unsafe internal WiFiProtectionStateProviderProxy ( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator )
  : base(@object, serviceLocator) {
  }
        /// <summary>
        /// The parameter type is WifiProtectionState, while GetProtectionState returns
        /// WiFiProtectionState; the throw comes before the argument is used.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateProvider.SetAllowableProtectionState(global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WifiProtectionState @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionState global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateProvider.GetProtectionState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No subscription interface is returned, so WiFiProtectionStateEvents cannot be attached
        /// through this provider.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEventsSubscription global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateProvider.GetSubscriptionIface() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
