/*
 * Base for scan tasks backed by a task-manager profile. It keeps two snapshots: profile statistics
 * and per-task threat statistics. Counts, times, progress and the scanned-object list are derived
 * from these snapshots on every read, while state flags compare ProfileState with specific profile
 * states. The protected Update methods replace the snapshots. UpdateProfileStatistics uses a
 * received Profile, and UpdateThreatStatistics queries the optional threats provider by TaskId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Log;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Scan
{
    public abstract class ProfileBaseScanTask : ScanTask
    {
        /// <summary>
        /// One static tracer under the scan component serves all instances.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Scan);

        /// <summary>
        /// The provider may be unavailable, so UpdateThreatStatistics checks IsAvailable before
        /// using ServiceInstance.
        /// </summary>
        private readonly OptionalService<IThreatsInfoProvider> _threatsInfoProvider;

        /// <summary>
        /// Both snapshots are replaced as whole references, never mutated here. Volatile lets
        /// getters on other threads see the latest reference. They start as empty instances so
        /// getters work before any update.
        /// </summary>
        private volatile ProtectionStatisticsEx _profileStatistics = new();
        /// <summary>
        /// This can become null if the provider returns null. Each threat getter then falls back to
        /// 0.
        /// </summary>
        private volatile Statistics? _threatStatistics = new();

        protected ProfileBaseScanTask(ScanTaskType scanTaskType, OptionalService<IThreatsInfoProvider> threatsInfoProvider, string name)
            : base(scanTaskType, name)
        {
            _threatsInfoProvider = Guard.EnsureArgumentIsNotNull(threatsInfoProvider, nameof(threatsInfoProvider));
        }

        #region ScanTask Members

        public override uint ScannedObjectCount => _profileStatistics.NumScaned;

        public override uint DetectedThreatCount => _threatStatistics?.ThreatsDetected ?? 0;

        /// <summary>
        /// Managed means disinfected plus deleted. Both are themselves derived from the threat
        /// snapshot.
        /// </summary>
        public override uint ManagedThreatCount => DisinfectedThreatCount + DeletedThreatCount;

        /// <summary>
        /// Backed-up threats count as quarantined alongside quarantined ones.
        /// </summary>
        public override uint QuarantinedThreatCount => (uint)(_threatStatistics != null ? _threatStatistics.ThreatsQuarantined + _threatStatistics.ThreatsBackedUp : 0);

        /// <summary>
        /// Disinfected is not reported directly but inferred. For example, 10 detected, 3 not
        /// processed and 2 deleted gives 5 disinfected.
        /// </summary>
        public override uint DisinfectedThreatCount => (uint)(_threatStatistics != null ? _threatStatistics.ThreatsDetected - NotProcessedCount - DeletedThreatCount : 0);

        public override uint DeletedThreatCount => _threatStatistics?.ThreatsDeleted ?? 0;

        /// <summary>
        /// Not processed sums untreated threats, riskware and suspicious objects.
        /// </summary>
        public override uint NotProcessedCount => (uint)(_threatStatistics != null
            ? _threatStatistics.ThreatsUntreated + _threatStatistics.RiskwareUntreated + _threatStatistics.SuspiciousUntreated
            : 0);

        public override string CurrentObjectName => _profileStatistics.CurObject;

        /// <summary>
        /// Joins the scan-object names from each per-object entry with ";". An empty list yields an
        /// empty string.
        /// </summary>
        public override string RequestedScanObjects
            => string.Join(";", _profileStatistics.ProtectionStatisticsEx0.Select(t => t.ScanObjectStatistics0.ScanObjects));

        /// <summary>
        /// An invalid start time yields DateTime.MinValue. A valid one is converted from UTC to
        /// local time.
        /// </summary>
        public override DateTime StartDateTime
            => DateTimeConverter.IsValidTime(_profileStatistics.StartTime)
                 ? DateTimeConverter.DateTimeFrom(_profileStatistics.StartTime).FromUtcTimeToLocalTime()
                 : DateTime.MinValue;

        public override DateTime LastStopDateTime
            => DateTimeConverter.IsValidTime(_profileStatistics.FinishTime) ? DateTimeConverter.DateTimeFrom(_profileStatistics.FinishTime).FromUtcTimeToLocalTime() : DateTime.MinValue;

        public override double CompletionPercent => _profileStatistics.Completion;

        public override bool IsRunning => IsRunningState(ProfileState);

        public override bool IsStopping => ProfileState == ProfileState.REQUEST_STOPPING_STATE;

        public override bool IsPausing => ProfileState == ProfileState.REQUEST_PAUSING_STATE;

        public override bool IsPaused => ProfileState == ProfileState.PAUSED;

        /// <summary>
        /// Never-run is judged by the absence of a valid start time, not by ProfileState.
        /// </summary>
        public override bool IsNeverRun => !DateTimeConverter.IsValidTime(_profileStatistics.StartTime);

        /// <summary>
        /// The READY profile state is reported as completed.
        /// </summary>
        public override bool IsCompleted => ProfileState == ProfileState.READY;

        public override bool IsInterrupted => ProfileState == ProfileState.INTERRUPTED;

        public override bool IsFailed => ProfileState == ProfileState.ERROR;

        #endregion

        /// <summary>
        /// A new wrapper is built on each read over the current snapshot's scan objects.
        /// </summary>
        public override IScanObjectsInfo ScanObjectsInfo => new ScanObjectsInfo(ScanObjectsStatistics);

        private IEnumerable<ScanObject> ScanObjectsStatistics => _profileStatistics.ProtectionStatisticsEx0.Select(t => t.ScanObjectStatistics0);

        public override string ToString() => $"{Name}: {ProfileState}";

        protected static bool IsRunningState(ProfileState state) => state.IsRunningState();

        /// <summary>
        /// If the provider is unavailable, the previous threat snapshot is kept and only a warning
        /// is logged. Otherwise the result replaces the snapshot, even when it is null.
        /// </summary>
        protected void UpdateThreatStatistics()
        {
            Tracer.TraceInformation(nameof(UpdateThreatStatistics));
            if (!_threatsInfoProvider.IsAvailable)
            {
                Tracer.TraceWarning("Could not update ThreatStatistics due to IThreatsInfoProvider is not available. Please turn on related features to complete statistics.");
                return;
            }
            var statistics = _threatsInfoProvider.ServiceInstance!.GetTaskThreatStatistics(TaskId);
            _threatStatistics = statistics;
            Tracer.TraceInformation($"UpdateThreatStatistics - Finished. {statistics?.ThreatsDetected}");
        }

        /// <summary>
        /// The snapshot is replaced only when the profile carries a ProtectionStatisticsEx. The
        /// type pattern also rejects null, so any other statistics value keeps the previous
        /// snapshot and only logs.
        /// </summary>
        protected void UpdateProfileStatistics(Profile profile)
        {
            var profileStat = profile.statistics;
            Tracer.TraceInformation($"UpdateProfileStatistics: task type: {ScanTaskType} profileStat is: {profileStat} with description {Description}");

            if (profile.statistics is ProtectionStatisticsEx newStat)
            {
                _profileStatistics = newStat;
                Tracer.TraceDebug($"UpdateProfileStatistics: " +
                            $"task type: {ScanTaskType}, " +
                            $"Completion percent {_profileStatistics.Completion}%, " +
                            $"Scanned Object Count {_profileStatistics.NumScaned}, " +
                            $"Current Object = {_profileStatistics.CurObject}, " +
                            $"StartTime = {_profileStatistics.StartTime} " +
                            $"FinishTime = {_profileStatistics.FinishTime}");
            }
            else
            {
                Tracer.TraceDebug($"UpdateProfileStatistics: task type: {ScanTaskType}, statistic is null");
            }
        }
    }
}
