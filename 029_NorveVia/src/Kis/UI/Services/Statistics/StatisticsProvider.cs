/*
 * Periodically loads statistics for each type that has subscribers and hands every result to those
 * subscribers on the UI thread. Callers register loaders in the StatisticsLoader, set a
 * configuration, add typed callbacks and start the 10-second timer. RequestExecution forces an
 * extra update through the same throttled action. The callback map is shared by callers, the
 * thread-pool load and the UI dispatch, so every access to it takes the one lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.Kis.UI.Services.Statistics
{
	public class StatisticsProvider<TObtainingConfiguration>
		where TObtainingConfiguration : StatisticsObtainingConfiguration
	{
		public const int UpdateTimeIntervalInSeconds = 10;

		private static readonly ComponentTracer Tracer = ComponentTracer.Get("DbStatistics");
		private TObtainingConfiguration _statisticsObtainingConfiguration;
		private readonly object _callbacksLock;
		/// <summary>
		/// Keyed by statistic type; a type stays in the map only while it has at least one
		/// callback, so the keys are exactly the types to load.
		/// </summary>
		private readonly IDictionary<Type, HashSet<Delegate>> _callbacks;
		private readonly ITimer _timer;
		private readonly IDeferredAction _timerAction;
		private readonly TimeSpan _timerInterval;
		private readonly StatisticsLoader<TObtainingConfiguration> _statisticsLoader;

		/// <summary>
		/// Every interval the timer asks for an update; the update loads the statistics of the
		/// registered callbacks on the thread pool, one load at a time.
		/// </summary>
		public StatisticsProvider(StatisticsLoader<TObtainingConfiguration> statisticsLoader)
		{
			_statisticsLoader = Guard.EnsureArgumentIsNotNull(statisticsLoader);
			_callbacksLock = new object();
			_callbacks = new Dictionary<Type, HashSet<Delegate>>();
			_timerInterval = TimeSpan.FromSeconds(UpdateTimeIntervalInSeconds);
			_timerAction = DeferredActionFactory.CreateThrottlerOnTp(UpdateStatisticsAsync);
			_timer = TimerFactory.CreateOnTp(() => _timerAction.Execute(), _timerInterval, name: "DbStatistics");
		}

		public void SetConfiguration(TObtainingConfiguration statisticsObtainingConfiguration)
		{
			Guard.ArgumentIsNotNull(statisticsObtainingConfiguration);
			_statisticsObtainingConfiguration = statisticsObtainingConfiguration;
		}

		/// <summary>
		/// A delegate added twice is kept once by the HashSet, so it is invoked once per update.
		/// </summary>
		public void SetCallback<TStatistic>(Action<TStatistic> callback)
		{
			Tracer.TraceInformation($"Adding statistics callback for {typeof(TStatistic).Name}");
			lock (_callbacksLock)
			{
				var key = typeof(TStatistic);
				if (!_callbacks.ContainsKey(key))
				{
					_callbacks.Add(key, new HashSet<Delegate>());
				}

				_callbacks[key].Add(callback);
			}
		}

		public void RemoveCallback<TStatistic>(Action<TStatistic> callback)
		{
			Tracer.TraceInformation($"Removing statistics callback for {typeof(TStatistic).Name}");
			lock (_callbacksLock)
			{
				var key = typeof(TStatistic);
				HashSet<Delegate> delegates;
				if (_callbacks.TryGetValue(key, out delegates))
				{
					delegates.Remove(callback);
					if (!delegates.Any())
					{
						_callbacks.Remove(key);
					}
				}
			}
		}

		public void StartAutoUpdate()
		{
			Guard.ArgumentIsNotNull(_statisticsObtainingConfiguration);
			_timer.Start();
		}

		public void StartAutoUpdate(TObtainingConfiguration statisticsObtainingConfiguration)
		{
			SetConfiguration(statisticsObtainingConfiguration);
			StartAutoUpdate();
		}

		public void StopAutoUpdate()
		{
			_timer.Stop();
		}

		public void RequestExecution()
		{
			_timerAction.Execute();
		}

		private void UpdateStatisticsAsync()
		{
			// The configuration and type list are read once, so both stay fixed for this run. With
			// no callbacks the loader gets an empty type list and nothing is dispatched.
			var config = _statisticsObtainingConfiguration;
			Type[] types;
			lock (_callbacksLock)
			{
				types = _callbacks.Keys.ToArray();
			}

			var statistics = _statisticsLoader.GetStatistics(config, types);
			Executers.InUiAsync(() =>
			{
				Tracer.TraceInformation($"Starts processing received statistics for types: {string.Join(", ", statistics.Keys.Select(t => t.Name))}");
				lock (_callbacksLock)
				{
					foreach (var pair in statistics)
					{
						HashSet<Delegate> delegates;
						if (_callbacks.TryGetValue(pair.Key, out delegates))
						{
							// Iterating a copy lets a callback add or remove callbacks during the
							// loop, since the lock is reentrant on the UI thread. A callback
							// removed after the load but before dispatch is not called.
							foreach (var d in delegates.ToArray())
							{
								Tracer.TraceInformation($"Invoking callback for statistics {pair.Key.Name}, Target: {d.Target}");
								// DynamicInvoke passes the loaded object as it is, so a loader
								// must return a value of the callback's TStatistic type or the
								// call throws.
								d.DynamicInvoke(pair.Value);
							}
						}
					}
				}
			}, DispatcherPriority.Loaded);
		}
	}
}
