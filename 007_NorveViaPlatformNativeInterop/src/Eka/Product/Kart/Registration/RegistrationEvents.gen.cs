/*
 * Turns three native registration callbacks into managed events: a request to resend the
 * registration form, a request to show it, and completion of registration. The three events share
 * one m_isSubscribed flag, so the first handler added to any of them triggers Subscribe and later
 * adds skip it, unless SetCleanupFunction has set the flag first. Each IRegistrationEvents
 * callback raises its event, passes any thrown exception to
 * NativeInteropExceptionPolicy.ProcessExceptionInEventHandler, and answers true. Dispose runs
 * Cleanup and suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
public partial class RegistrationEvents : IRegistrationEvents {
    public delegate void OnNeedToResendRegistrationFormHandler();

    OnNeedToResendRegistrationFormHandler m_OnNeedToResendRegistrationFormHandler;

    public delegate void OnNeedToShowRegistrationFormHandler();

    OnNeedToShowRegistrationFormHandler m_OnNeedToShowRegistrationFormHandler;

    public delegate void OnRegistrationCompletedHandler();

    OnRegistrationCompletedHandler m_OnRegistrationCompletedHandler;

    /// <summary>
    /// Null until SetCleanupFunction stores the pointer it is given.
    /// </summary>
    unsafe CleanupFunctor* m_cleanupFunction;
    int m_isSubscribed;
    internal unsafe RegistrationEvents() {
        m_cleanupFunction = null;
        m_isSubscribed = 0;
    }
    /// <summary>
    /// Setting the flag to 1 here means every later add skips Subscribe. After this call, adding a
    /// show-form handler compares 1 with 0, fails, and does not subscribe.
    /// </summary>
    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction) {
        m_cleanupFunction = cleanupFunction;
        m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
        throw new System.NotSupportedException();
    }

    public event OnNeedToResendRegistrationFormHandler OnNeedToResendRegistrationFormEvent {
        add {
            // The lock serializes changes to the delegate, and Subscribe is called outside it.
            lock (this) { m_OnNeedToResendRegistrationFormHandler += value; }
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                Subscribe();
            }
        }
        remove {
            // Removal leaves m_isSubscribed at 1, so removing every handler and adding one again
            // does not call Subscribe a second time.
            lock (this) { m_OnNeedToResendRegistrationFormHandler -= value; }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Invoke OnNeedToResendRegistrationForm event.
    /// </summary>
    public void raise_OnNeedToResendRegistrationFormEvent() {
        // Reading the field once means a concurrent remove cannot null it between the check and
        // the call.
        var target = m_OnNeedToResendRegistrationFormHandler;
        if (target != null)
            target();
        GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IRegistrationEvents.OnNeedToResendRegistrationForm() {
        // Catching here keeps a handler's exception from going straight back to the native caller.
        // It is handed to the policy instead.
        try {
            raise_OnNeedToResendRegistrationFormEvent();
        }
        catch(Exception e) {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        GC.KeepAlive(this);
        // True goes back as a single byte whether the handler ran, threw or was absent, once the
        // policy call returns.
        return true;
    }

    public event OnNeedToShowRegistrationFormHandler OnNeedToShowRegistrationFormEvent {
        add {
            lock (this) { m_OnNeedToShowRegistrationFormHandler += value; }
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                Subscribe();
            }
        }
        remove {
            lock (this) { m_OnNeedToShowRegistrationFormHandler -= value; }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Invoke OnNeedToShowRegistrationForm event.
    /// </summary>
    public void raise_OnNeedToShowRegistrationFormEvent() {
        var target = m_OnNeedToShowRegistrationFormHandler;
        if (target != null)
            target();
        GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IRegistrationEvents.OnNeedToShowRegistrationForm() {
        try {
            raise_OnNeedToShowRegistrationFormEvent();
        }
        catch(Exception e) {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        GC.KeepAlive(this);
        return true;
    }

    /// <summary>
    /// This event will be raised when registration is finished successfully
    /// </summary>
    public event OnRegistrationCompletedHandler OnRegistrationCompletedEvent {
        add {
            lock (this) { m_OnRegistrationCompletedHandler += value; }
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                Subscribe();
            }
        }
        remove {
            lock (this) { m_OnRegistrationCompletedHandler -= value; }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Invoke OnRegistrationCompleted event.
    /// </summary>
    public void raise_OnRegistrationCompletedEvent() {
        var target = m_OnRegistrationCompletedHandler;
        if (target != null)
            target();
        GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IRegistrationEvents.OnRegistrationCompleted() {
        try {
            raise_OnRegistrationCompletedEvent();
        }
        catch(Exception e) {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        GC.KeepAlive(this);
        return true;
    }

    

    /// <summary>
    /// Empty here and virtual, so a derived class can supply the step that the add accessors call
    /// on the first subscription.
    /// </summary>
    protected virtual void Subscribe() {
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
        Cleanup();
    }
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
    
}
