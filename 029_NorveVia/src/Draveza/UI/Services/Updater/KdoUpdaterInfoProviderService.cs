/*
 * Tracks the status of the KDO feature and combines it with a feature-flag switch to tell whether
 * KDO is available or locked. At construction it subscribes to feature-flag changes and to
 * status-change events, then reads the initial status under a lock. If that read fails, the cached
 * status stays empty. Each status-change event queues work through PushTask that re-reads the
 * status under the same lock, replaces the cached value and raises FeatureStatusChanged. A flag
 * change only raises that event, because IsKdoAvailable reads the flag live.
 */
namespace NorveVia.Kis.UI.Services.Updater
{
    using System;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater;
    using NorveVia.Platform.UI.Shell.FeatureFlags;

    public sealed class KdoUpdaterInfoProviderService : BaseLogic
    {
        public event Action? FeatureStatusChanged;

        /// <summary>
        /// True only when the flag is on, a status has been read and its state is not NotAvailable,
        /// so a Locked status still counts as available.
        /// </summary>
        public bool IsKdoAvailable
        {
            get
            {
                return _featureFlagsProvider.KdoUpdateSupport &&
                       _kdoFeatureStatus.HasValue &&
                       _kdoFeatureStatus.Value.State != KdoFeatureState.NotAvailable;
            }
        }

        /// <summary>
        /// Ignores the feature flag, so this can be true while IsKdoAvailable is false.
        /// </summary>
        public bool IsKdoFeatureLocked
        {
            get { return _kdoFeatureStatus.HasValue && _kdoFeatureStatus.Value.State == KdoFeatureState.Locked; }
        }

        public KdoUpdaterInfoProviderService(
            IKdoStatusTracker kdoStatusTracker,
            KdoStatusEventsSubscription kdoStatusEventsSubscription,
            FeatureFlagsProvider featureFlagsProvider)
        {
            Guard.ArgumentIsNotNull(kdoStatusTracker);
            _kdoStatusTracker = kdoStatusTracker;
            _kdoStatusEventsSubscription = Guard.EnsureArgumentIsNotNull(kdoStatusEventsSubscription);
            _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);

            SetFeatureFlagsChangedWeakEventHandler(featureFlagsProvider);

            // The status-change handler is registered inside the lock before the initial read.
            // Queued updates take the same lock, so their reads and writes cannot interleave with
            // the initial read and write.
            lock (_kdoFeatureStatusLock)
            {
                SetKdoFeatureStatusChangedWeakEventHandler(kdoStatusEventsSubscription);

                var resultCode = _kdoStatusTracker.GetFeatureStatus(out var kdoFeatureStatus);
                if (resultCode != ResultCode.sOk)
                {
                    Tracer.TraceError($"Failed to get KDO feature status: {resultCode}");
                    // On failure the cached status stays empty, so both properties return false
                    // until a later status-change event reads the status successfully.
                    return;
                }

                Guard.IsNotNull(kdoFeatureStatus);
                Tracer.TraceInformation($"Initial KDO feature status is {kdoFeatureStatus.State}");

                _kdoFeatureStatus = Option.FromReference(kdoFeatureStatus);
            }
        }

        private readonly KdoStatusEventsSubscription _kdoStatusEventsSubscription;
        private readonly FeatureFlagsProvider _featureFlagsProvider;
        private readonly object _kdoFeatureStatusLock = new();
        private readonly IKdoStatusTracker _kdoStatusTracker;
        /// <summary>
        /// Empty until a successful GetFeatureStatus call. Guarded by _kdoFeatureStatusLock.
        /// </summary>
        private Option<KdoFeatureStatus> _kdoFeatureStatus;

        private void SetKdoFeatureStatusChangedWeakEventHandler(KdoStatusEventsSubscription kdoStatusEventsSubscription)
        {
            // The second argument gives the wrapper a way to remove itself from the subscription's
            // event.
            kdoStatusEventsSubscription.OnFeatureStatusChangedEvent += WeakEventHandler.Wrap
            <KdoStatusEvents.OnFeatureStatusChangedHandler>(
                UpdateFeatureStatus,
                h => kdoStatusEventsSubscription.OnFeatureStatusChangedEvent -= h);
        }

        private void SetFeatureFlagsChangedWeakEventHandler(FeatureFlagsProvider featureFlagsProvider)
        {
            featureFlagsProvider.FeatureFlagsChanged += WeakEventHandler.Wrap(
                OnFeatureFlagsChanged,
                h => featureFlagsProvider.FeatureFlagsChanged -= h);
        }

        /// <summary>
        /// The status is read again from the tracker rather than taken from the event. On a failed
        /// read it returns before FeatureStatusChanged, so listeners see no change. The event is
        /// raised after the lock is released.
        /// </summary>
        private void UpdateFeatureStatus()
        {
            PushTask(() =>
            {
                lock (_kdoFeatureStatusLock)
                {
                    var resultCode = _kdoStatusTracker.GetFeatureStatus(out KdoFeatureStatus? kdoFeatureStatus);
                    if (resultCode != ResultCode.sOk)
                    {
                        Tracer.TraceError($"Failed to get KDO feature status: {resultCode}");
                        return;
                    }

                    Guard.IsNotNull(kdoFeatureStatus);
                    Tracer.TraceInformation($"KDO feature status updated " +
                                            $"from {(_kdoFeatureStatus.HasValue ? _kdoFeatureStatus.Value.State.ToString() : "NULL")} " +
                                            $"to {kdoFeatureStatus.State}");

                    _kdoFeatureStatus = Option.FromReference(kdoFeatureStatus);
                }

                FeatureStatusChanged?.Invoke();
            });
        }

        /// <summary>
        /// No state is cached for flags, so notifying listeners is enough for them to re-query
        /// IsKdoAvailable.
        /// </summary>
        private void OnFeatureFlagsChanged() => PushTask(() => { FeatureStatusChanged?.Invoke(); });
    }
}
