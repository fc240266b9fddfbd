/*
 * Receives license-state change callbacks through ILicenseStateEvents and passes them on to
 * managed handlers of OnChangeEvent. The first handler added flips m_isSubscribed from 0 to 1 and
 * calls Subscribe, unless SetCleanupFunction has already set the flag. Native callbacks enter
 * through OnChange, which calls raise_OnChangeEvent and hands any handler exception to
 * NativeInteropExceptionPolicy.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
public partial class LicenseStateEvents : ILicenseStateEvents {
    public delegate void OnChangeHandler(CheckLicensesResult checkLicensesResult);

    OnChangeHandler m_OnChangeHandler;

    unsafe CleanupFunctor* m_cleanupFunction;
    /// <summary>
    /// 0 means Subscribe has not run. A fresh instance holds 0, the first add swaps in 1 and calls
    /// Subscribe, and a second add finds 1 and skips it.
    /// </summary>
    int m_isSubscribed;
    internal unsafe LicenseStateEvents() {
        m_cleanupFunction = null;
        m_isSubscribed = 0;
    }
    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction) {
        m_cleanupFunction = cleanupFunction;
        m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
        throw new System.NotSupportedException();
    }

    /// <summary>
    /// This event will be raised when license state is changed.
    /// </summary>
    public event OnChangeHandler OnChangeEvent {
        add {
            lock (this) { m_OnChangeHandler += value; }
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                Subscribe();
            }
        }
        remove {
            lock (this) { m_OnChangeHandler -= value; }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Invoke OnChange event.
    /// </summary>
    public void raise_OnChangeEvent(CheckLicensesResult checkLicensesResult) {
        // Reads the field once, so a concurrent remove cannot turn it null between the check and
        // the call.
        var target = m_OnChangeHandler;
        if (target != null)
            target(checkLicensesResult);
        GC.KeepAlive(this);
    }

    

    [return: MarshalAs(UnmanagedType.U1)]
    bool ILicenseStateEvents.OnChange(
        CheckLicensesResult checkLicensesResult)
    {
        try {
            raise_OnChangeEvent(checkLicensesResult);
        }
        catch(Exception e) {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        GC.KeepAlive(this);
        // The native caller gets true, marshaled as one byte, whether or not a handler threw, once
        // the policy call returns.
        return true;
    }

    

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
