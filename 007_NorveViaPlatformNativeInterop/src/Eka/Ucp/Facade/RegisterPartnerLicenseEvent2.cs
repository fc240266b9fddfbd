/*
 * Converts the two native callbacks of IRegisterPartnerLicenseEvent2 into separate managed events:
 * a success carrying a PartnerLicenseInfo and an error carrying an int. Handlers are combined and
 * removed under lock(this). The first add to either event calls the virtual Subscribe hook, which
 * is empty here. Each callback raises its event inside a try, passes handler exceptions to
 * NativeInteropExceptionPolicy and answers true. Disposing runs Cleanup, whether explicitly or
 * through the finalizer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    public partial class RegisterPartnerLicenseEvent2 : IRegisterPartnerLicenseEvent2
    {
        unsafe internal RegisterPartnerLicenseEvent2()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Marks the object subscribed as well as storing the functor, so an event add after this
        /// sees 1 and leaves Subscribe uncalled.
        /// </summary>
        unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }
        
        public delegate void OnRegisterPartnerLicenseSuccessHandler(
            NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.PartnerLicenseInfo result);
            
        /// <summary>
        /// The compare-exchange flips the flag from 0 to 1 at most once, so Subscribe runs only for
        /// the first handler across both events of this class.
        /// </summary>
        public event OnRegisterPartnerLicenseSuccessHandler OnRegisterPartnerLicenseSuccessEvent { add { lock (this) { m_OnRegisterPartnerLicenseSuccessHandler = (OnRegisterPartnerLicenseSuccessHandler)System.Delegate.Combine(m_OnRegisterPartnerLicenseSuccessHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnRegisterPartnerLicenseSuccessHandler = (OnRegisterPartnerLicenseSuccessHandler)System.Delegate.Remove(m_OnRegisterPartnerLicenseSuccessHandler, value); } } }
        
        [System.Runtime.CompilerServices.SpecialName] public void raise_OnRegisterPartnerLicenseSuccessEvent(PartnerLicenseInfo result)
        {
            // A single read of the handler field means the null test and the call use the same
            // delegate, even if another thread removes a handler in between.
            OnRegisterPartnerLicenseSuccessHandler eventHandler = m_OnRegisterPartnerLicenseSuccessHandler;
            if (eventHandler != null) eventHandler(result);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IRegisterPartnerLicenseEvent2.OnRegisterPartnerLicenseSuccess(PartnerLicenseInfo result)
        {
            try
            {
                raise_OnRegisterPartnerLicenseSuccessEvent(result);
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }
        
        public delegate void OnRegisterPartnerLicenseErrorHandler(int result);
            
        /// <summary>
        /// Example: with no handlers yet, adding an error handler combines it, moves the flag from
        /// 0 to 1 and calls Subscribe. A success handler added next only combines. Removing both
        /// leaves the flag at 1, so adding again never calls Subscribe.
        /// </summary>
        public event OnRegisterPartnerLicenseErrorHandler OnRegisterPartnerLicenseErrorEvent { add { lock (this) { m_OnRegisterPartnerLicenseErrorHandler = (OnRegisterPartnerLicenseErrorHandler)System.Delegate.Combine(m_OnRegisterPartnerLicenseErrorHandler, value); } if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) { Subscribe(); } } remove { lock (this) { m_OnRegisterPartnerLicenseErrorHandler = (OnRegisterPartnerLicenseErrorHandler)System.Delegate.Remove(m_OnRegisterPartnerLicenseErrorHandler, value); } } }
        
        [System.Runtime.CompilerServices.SpecialName] public void raise_OnRegisterPartnerLicenseErrorEvent(System.Int32 result)
        {
            OnRegisterPartnerLicenseErrorHandler eventHandler = m_OnRegisterPartnerLicenseErrorHandler;
            if (eventHandler != null) eventHandler(result);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IRegisterPartnerLicenseEvent2.OnRegisterPartnerLicenseError(System.Int32 result)
        {
            try
            {
                raise_OnRegisterPartnerLicenseErrorEvent(result);
            }
            catch (System.Exception ex)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            // A throwing handler stops later handlers in the multicast list, but the exception
            // ends here. The int reaches handlers as received, and true is returned on both paths.
            return true;
        }
        
        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// Runs Cleanup whatever the disposing flag is, so the explicit and finalizer paths do the
        /// same work.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing)
        {
            Cleanup();
        }

        /// <summary>
        /// SuppressFinalize is called only after Dispose(true) returns, so the finalizer does not
        /// dispose a disposed object again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        ~RegisterPartnerLicenseEvent2()
        {
            Dispose(false);
        }

        private RegisterPartnerLicenseEvent2.OnRegisterPartnerLicenseSuccessHandler m_OnRegisterPartnerLicenseSuccessHandler;
        
        private RegisterPartnerLicenseEvent2.OnRegisterPartnerLicenseErrorHandler m_OnRegisterPartnerLicenseErrorHandler;
        
        unsafe private CleanupFunctor* m_cleanupFunction;
        
        /// <summary>
        /// Is 0 until the first event add or SetCleanupFunction; after construction only
        /// Interlocked.CompareExchange and SetCleanupFunction write it.
        /// </summary>
        private System.Int32 m_isSubscribed;
    }
}
