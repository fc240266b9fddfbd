/*
 * Reports whether a trial is offered and raises an event when that answer changes. Home edition
 * always answers false. Other editions recompute on each read: the trial must be unused, judged
 * from an expanded environment variable, and migration must be allowed by the migration manager.
 * The result is cached, and a compare-exchange flag keeps two threads from recomputing at once.
 * The native distributive-ready event, which also triggers a recompute, is subscribed only while
 * at least one handler is attached to IsTrialAvailableChanged.
 */
using System;
using System.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kart.UI.Services.Trial
{
	public sealed class TrialService : ITrialService
	{
		#region Initialization

		public TrialService(IEnvironment environment, IKesKartMigrationManager migrationManager,
			KesKartMigrationDistributiveEventsSubscription migrationEventsSubscription, ProductEnvironment productEnvironment)
		{
			_environment = environment.EnsureArgumentIsNotNull(nameof(environment));
			_migrationManager = migrationManager.EnsureArgumentIsNotNull(nameof(migrationManager));
			_migrationEventsSubscription = migrationEventsSubscription.EnsureArgumentIsNotNull(nameof(migrationEventsSubscription));
			// The edition is read once here, so a later edition change is not seen by this
			// instance.
			_isHomeEdition = productEnvironment.EnsureArgumentIsNotNull(nameof(productEnvironment)).KartEdition == ProductEdition.Home;
		}

		#endregion

		#region Implementation of ITrialService

		public bool IsTrialAvailable
		{
			get
			{
				// Home edition returns without computing anything or raising the event.
				if (_isHomeEdition)
				{
					return false;
				}

				// If another thread is already recomputing, this read skips the update and returns
				// the cached value, which may still be the old one.
				UpdateAvailabilityIfNeeded();
				return _isTrialAvailable;
			}
		}

		public event Action<bool> IsTrialAvailableChanged
		{
			add
			{
				lock (_lock)
				{
					// The first handler also hooks the distributive-ready event; the lock keeps
					// that hook in step with the handler list when adds and removes race.
					if (IsTrialAvailableChangedInternal == null)
					{
						IsTrialAvailableChangedInternal = value;
						_migrationEventsSubscription.OnDistributiveIsReadyEvent += OnDistributiveIsReady;
					}
					else
					{
						IsTrialAvailableChangedInternal += value;
					}
				}
			}

			remove
			{
				lock (_lock)
				{
					IsTrialAvailableChangedInternal -= value;

					// Unhooks once the last handler is gone, so no recompute is triggered by the
					// event while nobody listens.
					if (IsTrialAvailableChangedInternal == null)
					{
						_migrationEventsSubscription.OnDistributiveIsReadyEvent -= OnDistributiveIsReady;
					}
				}
			}
		}

		#endregion

		#region Private methods

		private event Action<bool> IsTrialAvailableChangedInternal;

		private void UpdateAvailabilityIfNeeded()
		{
			// A non-blocking guard: only the caller that flips 0 to 1 recomputes; a concurrent
			// caller logs and returns at once instead of waiting.
			if (Interlocked.CompareExchange(ref _isUpdating, 1, 0) == 0)
			{
				Tracer.TraceMethodInfo("Thread start updating IsTrialAvailable");
				try
				{
					var newIsTrialAvailable = ComputeIsTrialAvailable();
					// The event fires only on a real change; since the cache starts false, a first
					// computation that yields false raises nothing.
					if (newIsTrialAvailable != _isTrialAvailable)
					{
						_isTrialAvailable = newIsTrialAvailable;
						Tracer.TraceMethodInfo($"IsTrialAvailable value changed. New value is '{newIsTrialAvailable}'");
						// Handlers run on the updating thread while the flag is still 1, so a
						// handler reading IsTrialAvailable gets the new cached value without
						// recomputing.
						IsTrialAvailableChangedInternal?.Invoke(_isTrialAvailable);
					}
				}
				finally
				{
					Tracer.TraceMethodInfo("Thread finish updating IsTrialAvailable");
					// Reset in finally so an exception from the computation does not block every
					// later update.
					Interlocked.Exchange(ref _isUpdating, 0);
				}
			}
			else
			{
				Tracer.TraceMethodInfo("Сan't update availability because someone else is doing it");
			}
		}

		private void OnDistributiveIsReady()
		{
			Tracer.TraceMethodStart();
			UpdateAvailabilityIfNeeded();
		}

		/// <summary>
		/// Short-circuits: the migration manager is not asked when the trial has already been used.
		/// </summary>
		private bool ComputeIsTrialAvailable() => !IsTrialHasBeenUsed() && _migrationManager.IsMigrationAllowed();

		private bool IsTrialHasBeenUsed()
		{
			// Text that is not an integer counts as 0; only the value 1 marks the trial as used,
			// so "1" means used while "0" or "2" mean unused.
			var resultCode = int.TryParse(_environment.ExpandEnvironmentString($"%{ProductEnvironment.KesTrial}%"), out var kesTrialResultCode) ? kesTrialResultCode : 0;
			return resultCode == 1;
		}

		#endregion

		private static ComponentTracer Tracer { get; } = ComponentTracer.Get(Tracing.TraceComponents.Trial);

		private readonly IEnvironment _environment;
		private bool _isTrialAvailable;
		private readonly IKesKartMigrationManager _migrationManager;
		private readonly KesKartMigrationDistributiveEventsSubscription _migrationEventsSubscription;
		private readonly bool _isHomeEdition;

		/// <summary>
		/// 0 means idle, 1 means a recompute is in progress; changed only through Interlocked.
		/// </summary>
		private int _isUpdating = 0;
		private readonly object _lock = new object();
	}
}
