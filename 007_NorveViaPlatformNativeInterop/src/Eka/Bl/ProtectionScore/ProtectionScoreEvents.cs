/*
 * Turns native protection-score change notifications into a managed event. Native code calls
 * IProtectionScoreEvents.OnProtectionScoreChanged with the selected category infos, and that
 * raises OnProtectionScoreChangedEvent. Subscriptions live in one multicast delegate guarded by
 * lock(this). m_isSubscribed gates Subscribe() so that it runs once, on the first add, unless
 * SetCleanupFunction has already set the flag. Both Dispose paths end in ReleaseNativeResources.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore
{
	public partial class ProtectionScoreEvents : IProtectionScoreEvents
	{
		public delegate void OnProtectionScoreChangedHandler(IList<ProblemCategoryScoreInfo> selectedCategories);

		private OnProtectionScoreChangedHandler m_OnProtectionScoreChangedHandler;

		private unsafe CleanupFunctor* m_cleanupFunction;

		private int m_isSubscribed;

		public event OnProtectionScoreChangedHandler OnProtectionScoreChangedEvent
		{
			add
			{
				lock (this) { m_OnProtectionScoreChangedHandler = (OnProtectionScoreChangedHandler)Delegate.Combine(m_OnProtectionScoreChangedHandler, value); }
				if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
				{
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnProtectionScoreChangedHandler = (OnProtectionScoreChangedHandler)Delegate.Remove(m_OnProtectionScoreChangedHandler, value); }
				GC.KeepAlive(this);
			}
		}

		internal unsafe ProtectionScoreEvents()
		{
			m_cleanupFunction = null;
			m_isSubscribed = 0;
		}

		/// <summary>
		/// Setting m_isSubscribed here marks the subscription as already made, so any later add
		/// skips Subscribe; the cleanup pointer is only stored here.
		/// </summary>
		internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
		{
			m_cleanupFunction = cleanupFunction;
			m_isSubscribed = 1;
		}

		public virtual T QueryInterface<T>()
		{
			throw new NotSupportedException();
		}

		[SpecialName]
		public void raise_OnProtectionScoreChangedEvent(IList<ProblemCategoryScoreInfo> selectedCategories)
		{
			// Reading the field once into a local means handlers added or removed concurrently do
			// not affect this raise; every handler receives the same list instance.
			OnProtectionScoreChangedHandler onProtectionScoreChangedHandler = m_OnProtectionScoreChangedHandler;
			onProtectionScoreChangedHandler?.Invoke(selectedCategories);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IProtectionScoreEvents.OnProtectionScoreChanged(IList<ProblemCategoryScoreInfo> selectedCategories)
		{
			try
			{
				raise_OnProtectionScoreChangedEvent(selectedCategories);
			}
			catch (Exception exception)
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
			}
			GC.KeepAlive(this);
			return true;
		}

		protected virtual void Subscribe()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNativeResources();
				return;
			}
			ReleaseNativeResources();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
