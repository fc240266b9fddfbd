/*
 * Keeps one wrapper per StatisticProneFeature, each around a native feature-usage control. The
 * list is filled once in the constructor, and only when the factory service is available;
 * otherwise every call finds nothing and does nothing. Each wrapper starts inactive.
 * EnableFeatureStatistics and DisableFeatureStatistics toggle it, and they decide whether
 * SendStatistics records events. Events stay buffered in the native control until Finish calls
 * Flush. That happens in SendSingleStatistic, in ForceSendStatistic for inactive features, and on
 * disable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

public sealed class FeatureUsageStatisticsController
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.FeatureUsageStatistics);
    private readonly List<FeatureUsageControl> _featureStatisticsControls = new();

    /// <summary>
    /// The broadcast overload of SendStatistics skips these features even when they are active.
    /// </summary>
    private readonly HashSet<StatisticProneFeature> _excludedFeatures = new()
    {
        StatisticProneFeature.ContextualPromotion,
        StatisticProneFeature.EoL
    };

    public FeatureUsageStatisticsController(OptionalService<IFeatureUsageControlFactory> featureUsageControlFactory)
    {
        Guard.ArgumentIsNotNull(featureUsageControlFactory);

        if (featureUsageControlFactory.IsAvailable)
        {
            InitializeFeatureUsageControlList(featureUsageControlFactory.ServiceInstance);
        }
    }

    public void ForceSendStatistic(
        string eventKey,
        string eventValue,
        StatisticProneFeature feature)
    {
        // The active flag is ignored here, so events are recorded even for disabled features.
        var featureControl = _featureStatisticsControls.FirstOrDefault(featureControl => featureControl.Feature == feature);
        if (featureControl == null)
        {
            return;
        }

        featureControl.AddEvent(eventKey, eventValue);
        // Inactive features are flushed at once. Active ones keep the event buffered until a later
        // Finish, from disable or from a single send.
        if (!featureControl.IsActive)
        {
            featureControl.Finish();
        }
    }

    public void SendSingleStatistic(
        string eventKey,
        string eventValue,
        StatisticProneFeature feature)
    {
        // Adds the event and flushes at once, whether the feature is active or not. It is a no-op
        // when no control exists for the feature.
        var featureControl = _featureStatisticsControls.FirstOrDefault(featureControl => featureControl.Feature == feature);
        featureControl?.AddEvent(eventKey, eventValue);
        featureControl?.Finish();
    }

    public void SendStatistics(
        string eventKey,
        string eventValue,
        StatisticProneFeature feature)
    {
        // Only an active control accepts the event. When there is none, the trace tells "inactive"
        // apart from "never created", for example after a failed CreateControl.
        var featureControl = _featureStatisticsControls.FirstOrDefault(c => c.Feature == feature && c.IsActive);
        if (featureControl == null)
        {
            var isContolExist = _featureStatisticsControls.Any(c => c.Feature == feature);
            Tracer.TraceInformation(
                $"{eventKey} not sended due {(isContolExist ? "control is not active" : "control is not exist")}");
            return;
        }

        featureControl.AddEvent(eventKey, eventValue);
    }

    public void SendStatistics(
        string eventKey,
        string eventValue)
    {
        // Broadcasts to every active feature outside the excluded set, without flushing.
        _featureStatisticsControls
            .Where(c => c.IsActive)
            .Where(c => !_excludedFeatures.Contains(c.Feature))
            .ForEach(c => c.AddEvent(eventKey, eventValue));
    }

    public void EnableFeatureStatistics(StatisticProneFeature feature)
    {
        var featureControl = _featureStatisticsControls.FirstOrDefault(c => c.Feature == feature);
        // Activation alone sends nothing; it only lets SendStatistics record events for the
        // feature.
        featureControl?.Activate();
    }

    public void DisableFeatureStatistics(StatisticProneFeature feature)
    {
        var featureControl = _featureStatisticsControls.FirstOrDefault(c => c.Feature == feature);
        // Flushes before deactivating, so buffered events are sent. Finish runs even when the
        // feature is already inactive.
        featureControl?.Finish();
        featureControl?.Deactivate();
    }

    private void InitializeFeatureUsageControlList(IFeatureUsageControlFactory featureUsage)
    {
        foreach (var feature in EnumOperations.GetMembers<StatisticProneFeature>())
        {
            // The enum member's name identifies the native control. On failure the feature is left
            // out of the list, and every later call treats it as absent.
            var result = featureUsage.CreateControl(feature.ToString(), out var managedFeatureUsageControl);
            if (result == ResultCode.sOk)
            {
                _featureStatisticsControls.Add(new FeatureUsageControl(feature, managedFeatureUsageControl));
            }
            else
            {
                Tracer.TraceError(
                    $"Failed to receive {nameof(IFeatureUsageControl)} for {feature}. Error = {result}");
            }
        }
    }

    /// <summary>
    /// Pairs a feature with its native control and tracks an active flag, which starts false.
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
            IsActive = false;
        }

        public StatisticProneFeature Feature { get; }

        public bool IsActive { get; private set; }

        public void AddEvent(string eventKey, string eventValue)
        {
            // Only the key is guarded; the value is passed through as given.
            Guard.ArgumentIsNotNull(eventKey);

            Tracer.TraceInformation($"Feature {Feature} AddEvent {eventKey}:[{eventValue}]");
            _featureUsageControl.AddEvent(eventKey, eventValue);
        }

        /// <summary>
        /// Idempotent: a repeated call only traces and leaves the state unchanged.
        /// </summary>
        public void Deactivate()
        {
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

        /// <summary>
        /// Idempotent in the same way as Deactivate.
        /// </summary>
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
            // The flush result is only traced, not returned, and IsActive is left unchanged.
            var result = _featureUsageControl.Flush();
            Tracer.TraceInformation($"Finished sending statistics with result = {result}");
        }
    }
}
