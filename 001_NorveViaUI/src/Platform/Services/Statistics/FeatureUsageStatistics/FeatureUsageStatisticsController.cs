/*
 * Keeps one wrapper per StatisticProneFeature member for which the factory created a native usage
 * control, and routes statistic events to those wrappers by feature. Each wrapper carries an
 * IsActive flag that EnableFeatureStatistics and DisableFeatureStatistics toggle. The
 * feature-specific SendStatistics and the broadcast overload forward only to active controls,
 * while SendSingleStatistic and ForceSendStatistic write regardless of the flag. Features returned
 * by GetExcludedFeatures, which reads a feature flag on each lookup, are treated as if they had no
 * control. If the factory is unavailable the list stays empty and every public call does nothing
 * beyond tracing.
 */
namespace NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics
{
	using System.Collections.Generic;
	using System.Linq;
	using NorveVia.Platform.NativeInterop.Eka;
	using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
	using NorveVia.UI.Core;
	using NorveVia.UI.Core.Log;
	using NorveVia.UI.Core.Shared.Statistics;
	using NorveVia.UI.Framework.Extensions.Enums;
	using NorveVia.UI.Framework.Extensions.Enumerables;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Log;

	public sealed class FeatureUsageStatisticsController
	{
		private static readonly ComponentTracer Tracer =
			ComponentTracer.Get(CoreTraceComponents.FeatureUsageStatistics);

		/// <summary>
		/// Filled only in the constructor, so a feature whose control creation failed has no entry
		/// and every lookup for it returns null.
		/// </summary>
		private readonly List<FeatureUsageControl> _featureStatisticsControls = new List<FeatureUsageControl>();
		private readonly ICoreFeatureFlagsProvider _featureFlagsProvider;

		/// <summary>
		/// The IsActive flag is only checked by the outer class; AddEvent and Finish themselves
		/// never look at it.
		/// </summary>
		private sealed class FeatureUsageControl
		{
			private readonly IFeatureUsageControl _featureUsageControl;

			public FeatureUsageControl(
				StatisticProneFeature feature,
				IFeatureUsageControl featureUsageControl)
			{
				Guard.ArgumentIsNotNull(featureUsageControl);

				Feature = feature;
				_featureUsageControl = featureUsageControl;
				// Controls start inactive, so the feature-specific SendStatistics forwards nothing
				// until EnableFeatureStatistics has been called for that feature.
				IsActive = false;
			}

			public StatisticProneFeature Feature { get; }

			public bool IsActive { get; private set; }

			public void AddEvent(string eventKey, string eventValue)
			{
				Guard.ArgumentIsNotNull(eventKey);

				Tracer.TraceInformation($"Feature {Feature} AddEvent {eventKey}:[{eventValue}]");
				_featureUsageControl.AddEvent(eventKey, eventValue);
			}

			public void Deactivate()
			{
				// Activate and Deactivate are idempotent: a repeated call only traces and leaves
				// the flag unchanged.
				if (IsActive)
				{
					Tracer.TraceInformation($"Deactivate {Feature} feature statistics");
					IsActive = false;
				}
				else
				{
					Tracer.TraceInformation($"Feature {Feature} is already inactive. Skipping.");
				}
			}

			public void Activate()
			{
				if (!IsActive)
				{
					Tracer.TraceInformation($"Activate {Feature} feature statistics");
					IsActive = true;
				}
				else
				{
					Tracer.TraceInformation($"Feature {Feature} is already active. Skipping.");
				}
			}

			public void Finish()
			{
				// The flush result is only traced, so callers cannot tell whether sending
				// succeeded.
				var eventsResult = _featureUsageControl.Flush();
				Tracer.TraceInformation($"Finished sending statistics with result = {eventsResult}");
			}
		}

		public FeatureUsageStatisticsController(
			OptionalService<IFeatureUsageControlFactory> featureUsageControlFactory,
			ICoreFeatureFlagsProvider featureFlagsProvider)
		{
			Guard.ArgumentIsNotNull(featureUsageControlFactory);
			_featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);

			// When the factory is unavailable no controls are created, and every lookup returns
			// null.
			if (featureUsageControlFactory.IsAvailable)
			{
				InitializeFeatureUsageControlList(featureUsageControlFactory.ServiceInstance);
			}
		}

		/// <summary>
		/// The event is always added; the flush happens here only for an inactive control, while
		/// for an active one it is left to DisableFeatureStatistics, which calls Finish.
		/// </summary>
		public void ForceSendStatistic(
			string eventKey,
			string eventValue,
			StatisticProneFeature feature)
		{
			var targetFeatureUsageControl = GetTargetFeatureUsageControl(feature);
			if (targetFeatureUsageControl == null)
				return;

			targetFeatureUsageControl.AddEvent(eventKey, eventValue);
			if (!targetFeatureUsageControl.IsActive)
				targetFeatureUsageControl.Finish();
		}

		/// <summary>
		/// Adds and flushes at once, whether or not the control is active.
		/// </summary>
		public void SendSingleStatistic(string eventKey, string eventValue, StatisticProneFeature feature)
		{
			var targetFeatureUsageControl = GetTargetFeatureUsageControl(feature);
			targetFeatureUsageControl?.AddEvent(eventKey, eventValue);
			targetFeatureUsageControl?.Finish();
		}

		public void SendStatistics(string eventKey, string eventValue, StatisticProneFeature feature)
		{
			var targetFeatureUsageControl = GetTargetFeatureUsageControl(feature);
			if (targetFeatureUsageControl == null)
			{
				// A null target with a list entry present can only mean the feature is currently
				// excluded. For example, UcpRegistration with UseUcpAuth4Protocol set traces
				// "control is excluded".
				bool isExcluded = _featureStatisticsControls.Any(c => c.Feature == feature);
				Tracer.TraceInformation($"{eventKey} not sent because {(isExcluded ? "control is excluded" : "control does not exist")}");
				return;
			}

			if (targetFeatureUsageControl.IsActive)
			{
				targetFeatureUsageControl.AddEvent(eventKey, eventValue);
			}
			else
			{
				Tracer.TraceInformation($"{eventKey} not sent because control is not active");
			}
		}

		public void SendStatistics(string eventKey, string eventValue)
		{
			// ContextualPromotion and EoL never receive broadcast events, but they can still
			// receive them through the feature-specific overloads. The set is rebuilt for each
			// control checked.
			bool IsExcludedFromBroadcast(StatisticProneFeature statisticProneFeature)
			{
				var broadcastExcludedFeatures = new HashSet<StatisticProneFeature>
				{
					StatisticProneFeature.ContextualPromotion,
					StatisticProneFeature.EoL
				};
				return broadcastExcludedFeatures.Concat(GetExcludedFeatures()).Contains(statisticProneFeature);
			}

			_featureStatisticsControls
				.Where(c => c.IsActive)
				.Where(c => !IsExcludedFromBroadcast(c.Feature))
				.ForEach(c => c.AddEvent(eventKey, eventValue));
		}

		public void EnableFeatureStatistics(StatisticProneFeature feature)
		{
			var targetFeatureUsageControl = GetTargetFeatureUsageControl(feature);
			targetFeatureUsageControl?.Activate();
		}

		public void DisableFeatureStatistics(StatisticProneFeature feature)
		{
			var featureUsageControl = GetTargetFeatureUsageControl(feature);
			// Finish runs before Deactivate so buffered events are flushed; it runs even if the
			// control was already inactive.
			featureUsageControl?.Finish();
			featureUsageControl?.Deactivate();
		}

		private void InitializeFeatureUsageControlList(IFeatureUsageControlFactory featureUsage)
		{
			IFeatureUsageControl createdControl = default;
			foreach (StatisticProneFeature statisticProneFeature in EnumOperations.GetMembers<StatisticProneFeature>())
			{
				// Each enum member's name is used as the native control name.
				var resultCode = featureUsage.CreateControl(statisticProneFeature.ToString(), out createdControl);

				// Only the default ResultCode counts as success; on any other code the feature is
				// left out of the list and the error is traced.
				if (resultCode == default(ResultCode))
				{
					_featureStatisticsControls.Add(
						new FeatureUsageControl(statisticProneFeature, createdControl));
				}
				else
				{
					Tracer.TraceError(
						$"Failed to receive {nameof(IFeatureUsageControl)} for {statisticProneFeature}. Error = {resultCode}");
				}
			}
		}

		private FeatureUsageControl GetTargetFeatureUsageControl(StatisticProneFeature statisticProneFeature)
		{
			// Exclusion is checked first, so an excluded feature yields null even when its control
			// exists.
			return IsExcluded(statisticProneFeature) ? null : _featureStatisticsControls.FirstOrDefault(c => c.Feature == statisticProneFeature);
		}

		private bool IsExcluded(StatisticProneFeature statisticProneFeature)
		{
			return GetExcludedFeatures().Contains(statisticProneFeature);
		}

		private IEnumerable<StatisticProneFeature> GetExcludedFeatures()
		{
			// Read on every call, so a flag change takes effect at the next lookup without
			// rebuilding the control list.
			return _featureFlagsProvider.UseUcpAuth4Protocol
				? new[] { StatisticProneFeature.UcpRegistration }
				: Enumerable.Empty<StatisticProneFeature>();
		}
	}
}
