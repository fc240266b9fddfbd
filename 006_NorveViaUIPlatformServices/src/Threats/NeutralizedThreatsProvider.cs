/*
 * Reports threats that become neutralized and counts neutralized threats in the threat registry.
 * The constructor subscribes to the threats provider's list-changed event. Each batch of native
 * threat changes is filtered to those moving from an active to a neutralized status, mapped to UI
 * threat changes, and passed to the ThreatListChanged callback. Counting goes through a registry
 * that is created from the supplied factory on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.Threats
{
	/// <summary>
	///     Класс обеспечивает доступ к нейтрализованным угрозам
	/// </summary>
	public sealed class NeutralizedThreatsProvider
	{
		public NeutralizedThreatsProvider(ThreatsProvider threatsProvider, Func<IThreatRegistry> threatRegistry)
		{
			Guard.ArgumentIsNotNull(threatsProvider, null, nameof(threatsProvider));
			Guard.ArgumentIsNotNull(threatRegistry, null, nameof(threatRegistry));

			// The factory runs only on the first count, not during construction.
			_threatRegistry = new Lazy<IThreatRegistry>(threatRegistry);

			_threatsProvider = threatsProvider;
			_threatsProvider.ThreatListChangedEvent += (o, e) => OnThreatListChanged(e.Value);
		}

		/// <summary>
		/// Starts as a no-op so that the invocation in OnThreatListChanged needs no null check.
		/// </summary>
		public Action<List<ThreatChange>> ThreatListChanged = _ => { };

		public uint CountNeutralizedThreats(DateTime from)
		{
			ThreatFilterParams filterParams = new()
			{
				States = 276u
				, Inclusive = true
			};

			// MinValue and MaxValue both mean no lower time bound, so every matching threat is
			// counted.
			if (from != DateTime.MinValue && from != DateTime.MaxValue)
			{
				filterParams.NotBefore = from;
			}

			return _threatRegistry.Value.GetThreatCountByFilter(filterParams);
		}

		private void OnThreatListChanged(IEnumerable<NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange> threatChanges)
		{
			// Changes for which GetOperation returns null are dropped; the list may end up empty
			// and is still passed on.
			List<ThreatChange> threatChangeList = threatChanges
				.Select(change => new {change, operation = GetOperation(change)})
				.Where(zip => zip.operation != null)
				.Select(zip => new ThreatChange
				{
					ThreatId = zip.change.ThreatID,
					IsProcessing = zip.change.IsBeingProcessed,
					Operation = zip.operation.Value
				})
				.ToList();

			Trace.TraceInformation($"NeutralizedThreatsProvider: OnThreatListChanged threatChangeList={string.Join(", ", threatChangeList)}");

			ThreatListChanged.Invoke(threatChangeList);
		}

		private ThreatChangeOperation? GetOperation(NorveVia.Platform.NativeInterop.Eka.Antimalware.ThreatChange threatChange)
		{
			var newStatus = (NorveVia.Platform.NativeInterop.Enums.Antimalware.ThreatStatus) threatChange.NewThreatStatus;
			var oldStatus = (NorveVia.Platform.NativeInterop.Enums.Antimalware.ThreatStatus) threatChange.OldThreatStatus;

            if (!newStatus.IsNeutralized())
				return null;

            // Only an active-to-inactive move counts as Added; a threat that was already inactive
            // and is marked neutralized again is ignored.
            if (oldStatus.IsActive() && !newStatus.IsActive())
            {
                return ThreatChangeOperation.Added;
            }

            return null;
		}

		private static readonly ComponentTracer Trace = ComponentTracer.Get("Threats");

		private readonly Lazy<IThreatRegistry> _threatRegistry;
		private readonly ThreatsProvider _threatsProvider;
	}
}
