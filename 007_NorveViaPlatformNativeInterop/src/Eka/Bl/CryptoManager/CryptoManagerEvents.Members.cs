/*
 * Bridges crypto-disk notifications to .NET events. A caller of an ICryptoManagerEvents method
 * runs the matching raise_ method, which calls the handlers stored in one private delegate field
 * per event. Every event follows the same pattern: add and remove change the field under
 * lock(this), and the first add that finds m_isSubscribed at 0 calls the virtual Subscribe hook.
 * The interface method catches any handler exception, hands it to NativeInteropExceptionPolicy and
 * returns true. SetCleanupFunction marks the instance subscribed up front, and both Dispose paths
 * run Cleanup.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
	public partial class CryptoManagerEvents : ICryptoManagerEvents
	{
		/// <summary>
		/// Five handler types take only a path string and seven take an event-args object. The
		/// argument given to an interface method reaches the handlers unchanged.
		/// </summary>
		public delegate void OnCryptoDiskChangedPasswordHandler(string path);
		public delegate void OnCryptoDiskConvertedHandler(string path);
		public delegate void OnCryptoDiskCreateBeginHandler(string path);
		public delegate void OnCryptoDiskCreatedHandler(CryptoDiskEventArgs eventArgs);
		public delegate void OnCryptoDiskDeletedHandler(CryptoDiskEventArgs eventArgs);
		public delegate void OnCryptoDiskFailedHandler(CryptoDiskFailedEventArgs eventArgs);
		public delegate void OnCryptoDiskMountBeginHandler(string path);
		public delegate void OnCryptoDiskMountedHandler(CryptoDiskEventArgs eventArgs);
		public delegate void OnCryptoDiskProgressHandler(CryptoDiskProgressEventArgs eventArgs);
		public delegate void OnCryptoDiskUnmountBeginHandler(string path);
		public delegate void OnCryptoDiskUnmountedHandler(CryptoDiskEventArgs eventArgs);
		public delegate void OnFoundExistingCryptoDiskHandler(FoundExistingCryptoDiskEventArgs eventArgs);

		/// <summary>
		/// Each field holds the full invocation list for one event and is null while that event has
		/// no handlers. Only the add and remove accessors write these fields, and they do so under
		/// lock(this).
		/// </summary>
		private OnCryptoDiskChangedPasswordHandler m_OnCryptoDiskChangedPasswordHandler;
		private OnCryptoDiskConvertedHandler m_OnCryptoDiskConvertedHandler;
		private OnCryptoDiskCreateBeginHandler m_OnCryptoDiskCreateBeginHandler;
		private OnCryptoDiskCreatedHandler m_OnCryptoDiskCreatedHandler;
		private OnCryptoDiskMountBeginHandler m_OnCryptoDiskMountBeginHandler;
		private OnCryptoDiskMountedHandler m_OnCryptoDiskMountedHandler;
		private OnCryptoDiskUnmountBeginHandler m_OnCryptoDiskUnmountBeginHandler;
		private OnCryptoDiskUnmountedHandler m_OnCryptoDiskUnmountedHandler;
		private OnCryptoDiskDeletedHandler m_OnCryptoDiskDeletedHandler;
		private OnCryptoDiskFailedHandler m_OnCryptoDiskFailedHandler;
		private OnCryptoDiskProgressHandler m_OnCryptoDiskProgressHandler;
		private OnFoundExistingCryptoDiskHandler m_OnFoundExistingCryptoDiskHandler;
		/// <summary>
		/// Native pointer to the cleanup routine. It starts null and is set only through
		/// SetCleanupFunction.
		/// </summary>
		private unsafe CleanupFunctor* m_cleanupFunction;
		/// <summary>
		/// Subscription flag kept as an int so Interlocked.CompareExchange can test and set it in
		/// one atomic step. 0 means Subscribe has not been requested yet; 1 means it has, or that
		/// SetCleanupFunction already ran.
		/// </summary>
		private int m_isSubscribed;

		/// <summary>
		/// Starts unsubscribed with no cleanup pointer, so the first handler added to any of the
		/// twelve events triggers Subscribe, unless SetCleanupFunction runs first.
		/// </summary>
		internal unsafe CryptoManagerEvents()
		{
			this.m_cleanupFunction = null;
			this.m_isSubscribed = 0;
		}

		/// <summary>
		/// Stores the cleanup pointer and sets m_isSubscribed to 1 with a plain write. After this,
		/// adding handlers no longer calls Subscribe, so calling it before any add means the
		/// Subscribe hook is never reached through an add.
		/// </summary>
		internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
		{
			m_cleanupFunction = cleanupFunction;
			m_isSubscribed = 1;
		}

		/// <summary>
		/// Always throws NotSupportedException here; it is virtual so a derived class can override
		/// it.
		/// </summary>
		public virtual T QueryInterface<T>() { throw new System.NotSupportedException(); }

		# region Event - OnCryptoDiskCreateBeginEvent

		public event OnCryptoDiskCreateBeginHandler OnCryptoDiskCreateBeginEvent
		{
			// The lock serializes this update with every other add and remove on the instance,
			// because all twelve events lock the same object. The subscribe check sits outside the
			// lock but still fires only once: CompareExchange writes 1 only when it reads 0, and
			// it returns the old value.
			add
			{
				// Combine with a null list yields just the new handler.
				lock (this) { m_OnCryptoDiskCreateBeginHandler = (OnCryptoDiskCreateBeginHandler)System.Delegate.Combine(m_OnCryptoDiskCreateBeginHandler, value); }

				// Example: the first add ever reads 0, stores 1 and calls Subscribe. A second add,
				// on this or any other event, reads 1 and skips the call. When two adds race,
				// exactly one of them sees 0.
				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			// Delegate.Remove drops the last matching occurrence of the handler, leaves the list
			// unchanged if the handler is absent, and yields null once the list is empty.
			// m_isSubscribed stays 1, so removing every handler does not undo the subscription.
			remove
			{
				lock (this) { m_OnCryptoDiskCreateBeginHandler = (OnCryptoDiskCreateBeginHandler)System.Delegate.Remove(m_OnCryptoDiskCreateBeginHandler, value); }
				// GC.KeepAlive keeps this instance reachable until this point, so the collector
				// cannot treat it as unreachable while the accessor is still running.
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Reads the field once into a local, so the null check and the call use the same list even
		/// if a remove runs on another thread meanwhile; with no handlers it does nothing. Handlers
		/// run in the order they were added. A handler that throws stops the rest and lets the
		/// exception leave this method, which is public and has no catch of its own.
		/// </summary>
		public void raise_OnCryptoDiskCreateBeginEvent( string path )
		{
			OnCryptoDiskCreateBeginHandler inv = m_OnCryptoDiskCreateBeginHandler;
			if ( inv != null )
			{
				inv(path);
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Entry point for the notification. Any exception from a handler goes to
		/// NativeInteropExceptionPolicy.ProcessExceptionInEventHandler instead of leaving the call.
		/// The result is true whether or not handlers exist or threw, as long as the policy call
		/// returns.
		/// </summary>
		bool ICryptoManagerEvents.OnCryptoDiskCreateBegin(string path)
		{
			try
			{
				raise_OnCryptoDiskCreateBeginEvent(path);
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
			}

			GC.KeepAlive(this);

			return true;
		}

		#endregion

		#region Event - OnCryptoDiskCreatedEvent

		/// <summary>
		/// Handlers receive a CryptoDiskEventArgs object instead of a bare path; otherwise add,
		/// remove and raise behave as for OnCryptoDiskCreateBeginEvent.
		/// </summary>
		public event OnCryptoDiskCreatedHandler OnCryptoDiskCreatedEvent
		{
			add
			{
				lock (this) { m_OnCryptoDiskCreatedHandler = (OnCryptoDiskCreatedHandler)System.Delegate.Combine(m_OnCryptoDiskCreatedHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnCryptoDiskCreatedHandler = (OnCryptoDiskCreatedHandler)System.Delegate.Remove(m_OnCryptoDiskCreatedHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnCryptoDiskCreatedEvent( CryptoDiskEventArgs eventArgs )
		{
			OnCryptoDiskCreatedHandler inv = m_OnCryptoDiskCreatedHandler;
			if ( inv != null )
			{
				inv(eventArgs);
			}

			GC.KeepAlive(this);
		}

		bool ICryptoManagerEvents.OnCryptoDiskCreated(CryptoDiskEventArgs eventArgs)
		{
			try
			{
				raise_OnCryptoDiskCreatedEvent(eventArgs);
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
			}

			GC.KeepAlive(this);

			return true;
		}

		#endregion

		#region Event - OnCryptoDiskMountBeginEvent

		/// <summary>
		/// Path-only event. A handler added here counts as the first add only if no handler was
		/// added to any other event and SetCleanupFunction has not run.
		/// </summary>
		public event OnCryptoDiskMountBeginHandler OnCryptoDiskMountBeginEvent
		{
			add
			{
				lock (this) { m_OnCryptoDiskMountBeginHandler = (OnCryptoDiskMountBeginHandler)System.Delegate.Combine(m_OnCryptoDiskMountBeginHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnCryptoDiskMountBeginHandler = (OnCryptoDiskMountBeginHandler)System.Delegate.Remove(m_OnCryptoDiskMountBeginHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnCryptoDiskMountBeginEvent( string path )
		{
			OnCryptoDiskMountBeginHandler inv = m_OnCryptoDiskMountBeginHandler;
			if ( inv != null )
			{
				inv(path);
			}

			GC.KeepAlive(this);
		}

		bool ICryptoManagerEvents.OnCryptoDiskMountBegin(string path)
		{
			try
			{
				raise_OnCryptoDiskMountBeginEvent(path);
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
			}

			GC.KeepAlive(this);

			return true;
		}

		#endregion

		#region Event - OnCryptoDiskMountedEvent

		/// <summary>
		/// Shares the instance-wide lock with the other events, so adding a handler here waits
		/// while any other event's list is being changed.
		/// </summary>
		public event OnCryptoDiskMountedHandler OnCryptoDiskMountedEvent
		{
			add
			{
				lock (this) { m_OnCryptoDiskMountedHandler = (OnCryptoDiskMountedHandler)System.Delegate.Combine(m_OnCryptoDiskMountedHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnCryptoDiskMountedHandler = (OnCryptoDiskMountedHandler)System.Delegate.Remove(m_OnCryptoDiskMountedHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnCryptoDiskMountedEvent( CryptoDiskEventArgs eventArgs )
		{
			OnCryptoDiskMountedHandler inv = m_OnCryptoDiskMountedHandler;
			if ( inv != null )
			{
				inv(eventArgs);
			}

			GC.KeepAlive(this);
		}

		bool ICryptoManagerEvents.OnCryptoDiskMounted(CryptoDiskEventArgs eventArgs)
		{
			try
			{
				raise_OnCryptoDiskMountedEvent(eventArgs);
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
			}

			GC.KeepAlive(this);

			return true;
		}

		#endregion

		#region Event - OnCryptoDiskUnmountBeginEvent

		/// <summary>
		/// Path-only event; taking handlers off it leaves the subscription flag at 1.
		/// </summary>
		public event OnCryptoDiskUnmountBeginHandler OnCryptoDiskUnmountBeginEvent
		{
			add
			{
				lock (this) { m_OnCryptoDiskUnmountBeginHandler = (OnCryptoDiskUnmountBeginHandler)System.Delegate.Combine(m_OnCryptoDiskUnmountBeginHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnCryptoDiskUnmountBeginHandler = (OnCryptoDiskUnmountBeginHandler)System.Delegate.Remove(m_OnCryptoDiskUnmountBeginHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnCryptoDiskUnmountBeginEvent( string path )
		{
			OnCryptoDiskUnmountBeginHandler inv = m_OnCryptoDiskUnmountBeginHandler;
			if ( inv != null )
			{
				inv(path);
			}

			GC.KeepAlive(this);
		}

		bool ICryptoManagerEvents.OnCryptoDiskUnmountBegin(string path)
		{
			try
			{
				raise_OnCryptoDiskUnmountBeginEvent(path);
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
			}

			GC.KeepAlive(this);

			return true;
		}

		#endregion

		#region Event - OnCryptoDiskUnmountedEvent

		/// <summary>
		/// If a handler here throws, handlers added after it are skipped for that notification,
		/// while the interface method still reports true.
		/// </summary>
		public event OnCryptoDiskUnmountedHandler OnCryptoDiskUnmountedEvent
		{
			add
			{
				lock (this) { m_OnCryptoDiskUnmountedHandler = (OnCryptoDiskUnmountedHandler)System.Delegate.Combine(m_OnCryptoDiskUnmountedHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnCryptoDiskUnmountedHandler = (OnCryptoDiskUnmountedHandler)System.Delegate.Remove(m_OnCryptoDiskUnmountedHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnCryptoDiskUnmountedEvent( CryptoDiskEventArgs eventArgs )
		{
			OnCryptoDiskUnmountedHandler inv = m_OnCryptoDiskUnmountedHandler;
			if ( inv != null )
			{
				inv(eventArgs);
			}

			GC.KeepAlive(this);
		}

		bool ICryptoManagerEvents.OnCryptoDiskUnmounted(CryptoDiskEventArgs eventArgs)
		{
			try
			{
				raise_OnCryptoDiskUnmountedEvent(eventArgs);
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
			}

			GC.KeepAlive(this);

			return true;
		}

		#endregion

		#region Event - OnCryptoDiskDeletedEvent

		/// <summary>
		/// Args-based event handled the same way as OnCryptoDiskCreatedEvent.
		/// </summary>
		public event OnCryptoDiskDeletedHandler OnCryptoDiskDeletedEvent
		{
			add
			{
				lock (this) { m_OnCryptoDiskDeletedHandler = (OnCryptoDiskDeletedHandler)System.Delegate.Combine(m_OnCryptoDiskDeletedHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnCryptoDiskDeletedHandler = (OnCryptoDiskDeletedHandler)System.Delegate.Remove(m_OnCryptoDiskDeletedHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnCryptoDiskDeletedEvent( CryptoDiskEventArgs eventArgs )
		{
			OnCryptoDiskDeletedHandler inv = m_OnCryptoDiskDeletedHandler;
			if ( inv != null )
			{
				inv(eventArgs);
			}

			GC.KeepAlive(this);
		}

		bool ICryptoManagerEvents.OnCryptoDiskDeleted( CryptoDiskEventArgs eventArgs )
		{
			try
			{
				raise_OnCryptoDiskDeletedEvent( eventArgs );
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler( exception );
			}

			GC.KeepAlive( this );
			return true;
		}

		#endregion

		#region Event - OnCryptoDiskFailedEvent

		/// <summary>
		/// The only event whose handlers receive CryptoDiskFailedEventArgs.
		/// </summary>
		public event OnCryptoDiskFailedHandler OnCryptoDiskFailedEvent
		{
			add
			{
				lock (this) { m_OnCryptoDiskFailedHandler = (OnCryptoDiskFailedHandler)System.Delegate.Combine(m_OnCryptoDiskFailedHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnCryptoDiskFailedHandler = (OnCryptoDiskFailedHandler)System.Delegate.Remove(m_OnCryptoDiskFailedHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnCryptoDiskFailedEvent( CryptoDiskFailedEventArgs eventArgs )
		{
			OnCryptoDiskFailedHandler inv = m_OnCryptoDiskFailedHandler;
			if ( inv != null )
			{
				inv(eventArgs);
			}

			GC.KeepAlive(this);
		}

		bool ICryptoManagerEvents.OnCryptoDiskFailed( CryptoDiskFailedEventArgs eventArgs )
		{
			try
			{
				raise_OnCryptoDiskFailedEvent( eventArgs );
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler( exception );
			}

			GC.KeepAlive( this );
			return true;
		}

		#endregion

		#region Event - OnCryptoDiskConvertedEvent

		/// <summary>
		/// Path-only event; with no handlers attached, OnCryptoDiskConverted still returns true.
		/// </summary>
		public event OnCryptoDiskConvertedHandler OnCryptoDiskConvertedEvent
		{
			add
			{
				lock (this) { m_OnCryptoDiskConvertedHandler = (OnCryptoDiskConvertedHandler)System.Delegate.Combine(m_OnCryptoDiskConvertedHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnCryptoDiskConvertedHandler = (OnCryptoDiskConvertedHandler)System.Delegate.Remove(m_OnCryptoDiskConvertedHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnCryptoDiskConvertedEvent( string path )
		{
			OnCryptoDiskConvertedHandler inv = m_OnCryptoDiskConvertedHandler;
			if ( inv != null )
			{
				inv(path);
			}

			GC.KeepAlive(this);
		}

		bool ICryptoManagerEvents.OnCryptoDiskConverted( string path )
		{
			try
			{
				raise_OnCryptoDiskConvertedEvent( path );
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler( exception );
			}

			GC.KeepAlive( this );
			return true;
		}

		#endregion

		#region Event - OnCryptoDiskChangedPasswordEvent

		/// <summary>
		/// Path-only event; the string reaches the handlers exactly as the interface method
		/// received it, null included.
		/// </summary>
		public event OnCryptoDiskChangedPasswordHandler OnCryptoDiskChangedPasswordEvent
		{
			add
			{
				lock (this) { m_OnCryptoDiskChangedPasswordHandler = (OnCryptoDiskChangedPasswordHandler)System.Delegate.Combine(m_OnCryptoDiskChangedPasswordHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnCryptoDiskChangedPasswordHandler = (OnCryptoDiskChangedPasswordHandler)System.Delegate.Remove(m_OnCryptoDiskChangedPasswordHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnCryptoDiskChangedPasswordEvent( string path )
		{
			OnCryptoDiskChangedPasswordHandler inv = m_OnCryptoDiskChangedPasswordHandler;
			if ( inv != null )
			{
				inv(path);
			}

			GC.KeepAlive(this);
		}

		bool ICryptoManagerEvents.OnCryptoDiskChangedPassword(string path)
		{
			try
			{
				raise_OnCryptoDiskChangedPasswordEvent(path);
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
			}

			GC.KeepAlive(this);

			return true;
		}

		#endregion

		#region Event - OnFoundExistingCryptoDiskEvent

		/// <summary>
		/// Handlers receive FoundExistingCryptoDiskEventArgs. The raise method can also be called
		/// directly, which bypasses the exception policy.
		/// </summary>
		public event OnFoundExistingCryptoDiskHandler OnFoundExistingCryptoDiskEvent
		{
			add
			{
				lock (this) { m_OnFoundExistingCryptoDiskHandler = (OnFoundExistingCryptoDiskHandler)System.Delegate.Combine(m_OnFoundExistingCryptoDiskHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnFoundExistingCryptoDiskHandler = (OnFoundExistingCryptoDiskHandler)System.Delegate.Remove(m_OnFoundExistingCryptoDiskHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnFoundExistingCryptoDiskEvent( FoundExistingCryptoDiskEventArgs eventArgs )
		{
			OnFoundExistingCryptoDiskHandler inv = m_OnFoundExistingCryptoDiskHandler;
			if ( inv != null )
			{
				inv(eventArgs);
			}

			GC.KeepAlive(this);
		}

		bool ICryptoManagerEvents.OnFoundExistingCryptoDisk(FoundExistingCryptoDiskEventArgs eventArgs)
		{
			try
			{
				raise_OnFoundExistingCryptoDiskEvent(eventArgs);
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
			}

			GC.KeepAlive(this);

			return true;
		}

		#endregion

		#region Event - OnCryptoDiskProgressEvent

		/// <summary>
		/// Handlers receive CryptoDiskProgressEventArgs, and each notification runs the whole
		/// handler list synchronously on the calling thread.
		/// </summary>
		public event OnCryptoDiskProgressHandler OnCryptoDiskProgressEvent
		{
			add
			{
				lock (this) { m_OnCryptoDiskProgressHandler = (OnCryptoDiskProgressHandler)System.Delegate.Combine(m_OnCryptoDiskProgressHandler, value); }

				if ( System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0 )
				{
					Subscribe();
				}
			}

			remove
			{
				lock (this) { m_OnCryptoDiskProgressHandler = (OnCryptoDiskProgressHandler)System.Delegate.Remove(m_OnCryptoDiskProgressHandler, value); }
				GC.KeepAlive(this);
			}
		}

		public void raise_OnCryptoDiskProgressEvent( CryptoDiskProgressEventArgs eventArgs )
		{
			OnCryptoDiskProgressHandler inv = m_OnCryptoDiskProgressHandler;
			if ( inv != null )
			{
				inv(eventArgs);
			}

			GC.KeepAlive( this );
		}

		bool ICryptoManagerEvents.OnCryptoDiskProgress( CryptoDiskProgressEventArgs eventArgs )
		{
			try
			{
				raise_OnCryptoDiskProgressEvent( eventArgs );
			}
			catch ( System.Exception exception )
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler( exception );
			}

			GC.KeepAlive(this);
			return true;
		}

		#endregion

		/// <summary>
		/// Hook called by the first add that finds m_isSubscribed at 0. It is empty here, so in
		/// this class only the flag changes; a derived class can override it.
		/// </summary>
		protected virtual void Subscribe() { }

		/// <summary>
		/// Runs the same Cleanup call that both Dispose branches make.
		/// </summary>
		unsafe private void Destroy()
		{
			Cleanup();
		}

		/// <summary>
		/// The disposing flag does not change the outcome, because both branches call Cleanup.
		/// MarshalAs U1 makes the bool a one-byte value when it is marshaled.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if ( disposing )
			{
				Cleanup();
			}
			else
			{
				Cleanup();
			}
		}

		/// <summary>
		/// Disposes with disposing set to true. GC.SuppressFinalize then removes the object from
		/// finalization, so no finalizer runs for it afterwards. KeepAlive holds the instance
		/// reachable until both calls are done.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
