namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
    
    
    public partial class DraftBackupTaskProviderEvents : IDraftBackupTaskProviderEvents
    {
        
        public delegate void OnDraftCreatedHandler(DraftBackupTaskInfo draftInfo);
        
        public event OnDraftCreatedHandler OnDraftCreatedEvent
        {
            add
            {
                // Same pattern as the drive health sink: the first add from any of the three draft
                // events triggers Subscribe exactly once.
                lock (this) { m_OnDraftCreatedHandler = ((OnDraftCreatedHandler)(System.Delegate.Combine(m_OnDraftCreatedHandler, value))); }
                if ((0 == System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)))
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_OnDraftCreatedHandler = ((OnDraftCreatedHandler)(System.Delegate.Remove(m_OnDraftCreatedHandler, value))); };
                System.GC.KeepAlive(this);;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void raise_OnDraftCreatedEvent(DraftBackupTaskInfo draftInfo)
        {
            OnDraftCreatedHandler handler = this.m_OnDraftCreatedHandler;
            if ((handler != default(OnDraftCreatedHandler)))
            {
                handler(draftInfo);
            }
            System.GC.KeepAlive(this);;
        }
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IDraftBackupTaskProviderEvents.OnDraftCreated(DraftBackupTaskInfo draftInfo)
        {
            try
            {
                // Exceptions from handlers go to the interop exception policy, and the native
                // caller still gets true.
                this.raise_OnDraftCreatedEvent(draftInfo);
            }
            catch (System.Exception exc)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
            }
            System.GC.KeepAlive(this);
            return true;
        }
        
        public delegate void OnDraftUpdatedHandler(DraftBackupTaskInfo draftInfo);
        
        public event OnDraftUpdatedHandler OnDraftUpdatedEvent
        {
            add
            {
                lock (this) { m_OnDraftUpdatedHandler = ((OnDraftUpdatedHandler)(System.Delegate.Combine(m_OnDraftUpdatedHandler, value))); }
                if ((0 == System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)))
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_OnDraftUpdatedHandler = ((OnDraftUpdatedHandler)(System.Delegate.Remove(m_OnDraftUpdatedHandler, value))); };
                System.GC.KeepAlive(this);;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void raise_OnDraftUpdatedEvent(DraftBackupTaskInfo draftInfo)
        {
            OnDraftUpdatedHandler handler = this.m_OnDraftUpdatedHandler;
            if ((handler != default(OnDraftUpdatedHandler)))
            {
                handler(draftInfo);
            }
            System.GC.KeepAlive(this);;
        }
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IDraftBackupTaskProviderEvents.OnDraftUpdated(DraftBackupTaskInfo draftInfo)
        {
            try
            {
                this.raise_OnDraftUpdatedEvent(draftInfo);
            }
            catch (System.Exception exc)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
            }
            System.GC.KeepAlive(this);
            return true;
        }
        
        /// <summary>
        /// draft_id names the draft that was removed. No draft info is passed with it.
        /// </summary>
        public delegate void OnDraftDeletedHandler(string draft_id);
        
        public event OnDraftDeletedHandler OnDraftDeletedEvent
        {
            add
            {
                lock (this) { m_OnDraftDeletedHandler = ((OnDraftDeletedHandler)(System.Delegate.Combine(m_OnDraftDeletedHandler, value))); }
                if ((0 == System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)))
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_OnDraftDeletedHandler = ((OnDraftDeletedHandler)(System.Delegate.Remove(m_OnDraftDeletedHandler, value))); };
                System.GC.KeepAlive(this);;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void raise_OnDraftDeletedEvent(string draft_id)
        {
            OnDraftDeletedHandler handler = this.m_OnDraftDeletedHandler;
            if ((handler != default(OnDraftDeletedHandler)))
            {
                handler(draft_id);
            }
            System.GC.KeepAlive(this);;
        }
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IDraftBackupTaskProviderEvents.OnDraftDeleted(string draft_id)
        {
            try
            {
                this.raise_OnDraftDeletedEvent(draft_id);
            }
            catch (System.Exception exc)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
            }
            System.GC.KeepAlive(this);
            return true;
        }
        
        internal unsafe DraftBackupTaskProviderEvents()
        {
            this.m_cleanupFunction = default(CleanupFunctor *);
            this.m_isSubscribed = 0;
        }
        
        internal unsafe void SetCleanupFunction(CleanupFunctor * cleanupFunction)
        {
            this.m_cleanupFunction = cleanupFunction;
            // Marks this sink as already subscribed so that later event adds do not call
            // Subscribe.
            m_isSubscribed = 1;
        }
        
        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }
        
        private OnDraftCreatedHandler m_OnDraftCreatedHandler;
        
        private OnDraftUpdatedHandler m_OnDraftUpdatedHandler;
        
        private OnDraftDeletedHandler m_OnDraftDeletedHandler;
        
        private unsafe CleanupFunctor * m_cleanupFunction;
        
        private int m_isSubscribed;
        
        protected virtual void Subscribe()
        {
        }
        
        /// <summary>
        /// Both branches release native resources, so finalizer and Dispose cleanup behave the
        /// same.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
        
        private void ReleaseResources()
        {
            ReleaseNativeResources();
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
