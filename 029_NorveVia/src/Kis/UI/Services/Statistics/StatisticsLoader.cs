/*
 * Maps each statistics type to a loader delegate. For a given configuration it runs the loaders of
 * the requested types in order and returns their results keyed by type.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Statistics
{
	public class StatisticsLoader<TObtainingConfiguration>
		where TObtainingConfiguration : StatisticsObtainingConfiguration
	{
		/// <summary>
		/// Dictionary.Add throws if a loader is already registered for the same type, so each type
		/// can be registered only once.
		/// </summary>
		public void RegisterStatistics<TStatistics>(Func<TObtainingConfiguration, object> loader)
		{
			_statisticsLoaders.Add(typeof(TStatistics), loader);
		}

		public IDictionary<Type, object> GetStatistics(TObtainingConfiguration config, params Type[] types)
		{
			Guard.ArgumentIsNotNull(config);

			Trace.TraceInformation($"Loading statistics from {config.StartDateTime}, to {config.EndDateTime} for {string.Join(", ", types.Select(t => t.Name))}");

			var result = new Dictionary<Type, object>();
			foreach (var type in types)
			{
				Func<TObtainingConfiguration, object> loader = null;
				_statisticsLoaders.TryGetValue(type, out loader);
				// An unregistered type aborts the whole call with an exception, so results already
				// loaded for earlier types are discarded.
				if (loader == null)
				{
					throw new ArgumentOutOfRangeException("Statistics type", type.ToString(), "Loader for the specified type has not been registered");
				}

				result.Add(type, _statisticsLoaders[type].Invoke(config));
			}

			return result;
		}

		private static readonly ComponentTracer Trace = ComponentTracer.Get("DbStatistics");
		private readonly Dictionary<Type, Func<TObtainingConfiguration, object>> _statisticsLoaders = new Dictionary<Type, Func<TObtainingConfiguration, object>>();
	}
}
