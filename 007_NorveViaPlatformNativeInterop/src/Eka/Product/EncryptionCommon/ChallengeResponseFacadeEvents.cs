/*
 * Receives IChallengeResponseFacadeEvents callbacks for a triggered challenge, a change in active
 * challenges and an external response activation, and republishes each as a .NET event. Each
 * interface method calls its raise_ method, which invokes a snapshot of the subscriber list; any
 * subscriber exception goes to NativeInteropExceptionPolicy, and the method then returns true. All
 * three events share m_isSubscribed: the first add flips it from 0 to 1 and calls Subscribe,
 * unless SetCleanupFunction has already set it.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
  public partial class ChallengeResponseFacadeEvents : IChallengeResponseFacadeEvents
  {
    public delegate void OnChallengeTriggeredHandler(ChallengeInfoUI challengeInfo);
    public delegate void OnActiveChallengesChangedHandler();
    public delegate void OnExternalResponseActivationHandler(int activationResult);
    private OnChallengeTriggeredHandler m_OnChallengeTriggeredHandler = null;
    private OnActiveChallengesChangedHandler m_OnActiveChallengesChangedHandler = null;
    private OnExternalResponseActivationHandler m_OnExternalResponseActivationHandler = null;
    private unsafe CleanupFunctor* m_cleanupFunction = null;
    /// <summary>
    /// Shared by all three events and only ever moved to 1 in this class, so Subscribe is called at
    /// most once per instance.
    /// </summary>
    private int m_isSubscribed = 0;

    internal unsafe ChallengeResponseFacadeEvents()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    /// <summary>
    /// Also sets m_isSubscribed to 1, so any later add skips Subscribe.
    /// </summary>
    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      m_isSubscribed = 1;
    }

    /// <summary>
    /// Throws NotSupportedException for every T.
    /// </summary>
    public virtual T QueryInterface<T>()
    {
      throw new System.NotSupportedException();
    }

    public event OnChallengeTriggeredHandler OnChallengeTriggeredEvent
    {
      add
      {
        // The lock serializes writes to the delegate field; Combine with a null value leaves the
        // list unchanged.
        lock (this) { m_OnChallengeTriggeredHandler = (OnChallengeTriggeredHandler)System.Delegate.Combine(m_OnChallengeTriggeredHandler, value); }
        // CompareExchange runs outside the lock: if two threads add at once, both handlers are
        // kept, but only the thread that moves the flag from 0 to 1 calls Subscribe.
        if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }
      remove
      {
        // Removing a handler that was never added changes nothing, and removing the last one
        // leaves null. The flag stays 1, so a later add does not call Subscribe again.
        lock (this) { m_OnChallengeTriggeredHandler = (OnChallengeTriggeredHandler)System.Delegate.Remove(m_OnChallengeTriggeredHandler, value); }
        System.GC.KeepAlive(this);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void raise_OnChallengeTriggeredEvent(ChallengeInfoUI challengeInfo)
    {
      // Reading the field once into a local keeps a concurrent remove from nulling it between the
      // check and the call.
      OnChallengeTriggeredHandler _E_ = m_OnChallengeTriggeredHandler;
      if (_E_ != null)
        _E_(challengeInfo);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Marshalled as a one-byte bool; true is returned even when a subscriber threw.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IChallengeResponseFacadeEvents.OnChallengeTriggered(ChallengeInfoUI challengeInfo)
    {
      try
      {
        raise_OnChallengeTriggeredEvent(challengeInfo);
      }
      catch (Exception e)
      {
        // The exception goes to the policy instead of propagating; if the policy returns,
        // execution continues and the method returns true.
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
      }
      System.GC.KeepAlive(this);
      return true;
    }

    public event OnActiveChallengesChangedHandler OnActiveChallengesChangedEvent
    {
      add
      {
        lock (this) { m_OnActiveChallengesChangedHandler = (OnActiveChallengesChangedHandler)System.Delegate.Combine(m_OnActiveChallengesChangedHandler, value); }
        if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }
      remove
      {
        lock (this) { m_OnActiveChallengesChangedHandler = (OnActiveChallengesChangedHandler)System.Delegate.Remove(m_OnActiveChallengesChangedHandler, value); }
        System.GC.KeepAlive(this);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void raise_OnActiveChallengesChangedEvent()
    {
      OnActiveChallengesChangedHandler _E_ = m_OnActiveChallengesChangedHandler;
      if (_E_ != null)
        _E_();
      System.GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IChallengeResponseFacadeEvents.OnActiveChallengesChanged()
    {
      try
      {
        raise_OnActiveChallengesChangedEvent();
      }
      catch (Exception e)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
      }
      System.GC.KeepAlive(this);
      return true;
    }

    public event OnExternalResponseActivationHandler OnExternalResponseActivationEvent
    {
      add
      {
        lock (this) { m_OnExternalResponseActivationHandler = (OnExternalResponseActivationHandler)System.Delegate.Combine(m_OnExternalResponseActivationHandler, value); }
        if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }
      remove
      {
        lock (this) { m_OnExternalResponseActivationHandler = (OnExternalResponseActivationHandler)System.Delegate.Remove(m_OnExternalResponseActivationHandler, value); }
        System.GC.KeepAlive(this);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void raise_OnExternalResponseActivationEvent(int activationResult)
    {
      OnExternalResponseActivationHandler _E_ = m_OnExternalResponseActivationHandler;
      if (_E_ != null)
        _E_(activationResult);
      System.GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IChallengeResponseFacadeEvents.OnExternalResponseActivation(int activationResult)
    {
      try
      {
        raise_OnExternalResponseActivationEvent(activationResult);
      }
      catch (Exception e)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
      }
      System.GC.KeepAlive(this);
      return true;
    }

    /// <summary>
    /// Empty here, so unless it is overridden the first add only flips the flag.
    /// </summary>
    protected virtual void Subscribe()
    {
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      ReleaseNativeResources();
    }

    public void Dispose()
    {
      // ReleaseNativeResources runs through Dispose(true), whose disposing flag is ignored;
      // SuppressFinalize then stops a finalizer, if there is one, from running for this object.
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
  }
}
