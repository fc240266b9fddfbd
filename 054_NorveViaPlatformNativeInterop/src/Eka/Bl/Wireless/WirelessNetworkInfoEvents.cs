using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Wireless
{
	/// <summary>
	/// Handles events raised by the wireless network info provider (the sink of IWirelessNetworkInfoEvents),
	/// written like WiFiProtectionStateEvents.
	/// </summary>
	public partial class WirelessNetworkInfoEvents	: IWirelessNetworkInfoEvents
	{
		private unsafe CleanupFunctor* m_cleanupFunction;
		private int m_isSubscribed;

		internal unsafe WirelessNetworkInfoEvents()
		{
			m_cleanupFunction = null;
			m_isSubscribed = 0;
		}

		internal unsafe void SetCleanupFunction(CleanupFunctor *cleanupFunction)
		{
			m_cleanupFunction = cleanupFunction;
			m_isSubscribed = 1;
		}

		public virtual T QueryInterface<T>() { throw new NotSupportedException(); }

		public delegate void OnProviderInitializedHandler();
		private OnProviderInitializedHandler m_OnProviderInitializedHandler;

		public event OnProviderInitializedHandler OnProviderInitializedEvent
		{
			add
			{
				lock (this) { m_OnProviderInitializedHandler = (OnProviderInitializedHandler)Delegate.Combine(m_OnProviderInitializedHandler, value); }
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnProviderInitializedHandler = (OnProviderInitializedHandler)Delegate.Remove(m_OnProviderInitializedHandler, value); }
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IWirelessNetworkInfoEvents.OnProviderInitialized()
		{
			var handler = m_OnProviderInitializedHandler;
			try { handler?.Invoke(); }
			catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); };
			return true;
		}

		public delegate void OnNetworkConnectedHandler(WirelessNetworkInfo networkInfo);
		private OnNetworkConnectedHandler m_OnNetworkConnectedHandler;

		public event OnNetworkConnectedHandler OnNetworkConnectedEvent
		{
			add
			{
				lock (this) { m_OnNetworkConnectedHandler = (OnNetworkConnectedHandler)Delegate.Combine(m_OnNetworkConnectedHandler, value); }
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnNetworkConnectedHandler = (OnNetworkConnectedHandler)Delegate.Remove(m_OnNetworkConnectedHandler, value); }
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IWirelessNetworkInfoEvents.OnNetworkConnected(WirelessNetworkInfo networkInfo)
		{
			var handler = m_OnNetworkConnectedHandler;
			try { handler?.Invoke(networkInfo); }
			catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); };
			return true;
		}

		public delegate void OnNetworkReputationChangedHandler(WirelessNetworkInfo networkInfo);
		private OnNetworkReputationChangedHandler m_OnNetworkReputationChangedHandler;

		public event OnNetworkReputationChangedHandler OnNetworkReputationChangedEvent
		{
			add
			{
				lock (this) { m_OnNetworkReputationChangedHandler = (OnNetworkReputationChangedHandler)Delegate.Combine(m_OnNetworkReputationChangedHandler, value); }
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnNetworkReputationChangedHandler = (OnNetworkReputationChangedHandler)Delegate.Remove(m_OnNetworkReputationChangedHandler, value); }
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IWirelessNetworkInfoEvents.OnNetworkReputationChanged(WirelessNetworkInfo networkInfo)
		{
			var handler = m_OnNetworkReputationChangedHandler;
			try { handler?.Invoke(networkInfo); }
			catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); };
			return true;
		}

		public delegate void OnNetworkAccessPointChangedHandler(WirelessNetworkInfo networkInfo);
		private OnNetworkAccessPointChangedHandler m_OnNetworkAccessPointChangedHandler;

		public event OnNetworkAccessPointChangedHandler OnNetworkAccessPointChangedEvent
		{
			add
			{
				lock (this) { m_OnNetworkAccessPointChangedHandler = (OnNetworkAccessPointChangedHandler)Delegate.Combine(m_OnNetworkAccessPointChangedHandler, value); }
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnNetworkAccessPointChangedHandler = (OnNetworkAccessPointChangedHandler)Delegate.Remove(m_OnNetworkAccessPointChangedHandler, value); }
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IWirelessNetworkInfoEvents.OnNetworkAccessPointChanged(WirelessNetworkInfo networkInfo)
		{
			var handler = m_OnNetworkAccessPointChangedHandler;
			try { handler?.Invoke(networkInfo); }
			catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); };
			return true;
		}

		public delegate void OnNetworkDisconnectedHandler(WirelessNetworkInfo networkInfo);
		private OnNetworkDisconnectedHandler m_OnNetworkDisconnectedHandler;

		public event OnNetworkDisconnectedHandler OnNetworkDisconnectedEvent
		{
			add
			{
				lock (this) { m_OnNetworkDisconnectedHandler = (OnNetworkDisconnectedHandler)Delegate.Combine(m_OnNetworkDisconnectedHandler, value); }
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnNetworkDisconnectedHandler = (OnNetworkDisconnectedHandler)Delegate.Remove(m_OnNetworkDisconnectedHandler, value); }
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IWirelessNetworkInfoEvents.OnNetworkDisconnected(WirelessNetworkInfo networkInfo)
		{
			var handler = m_OnNetworkDisconnectedHandler;
			try { handler?.Invoke(networkInfo); }
			catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); };
			return true;
		}

		protected virtual void Subscribe()
		{
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			m_cleanupFunction = null;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
