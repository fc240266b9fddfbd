/*
 * Extends the shared scan task factory with integrity and system-integrity-monitor tasks, built
 * from the task manager, profile state cache, product events and disinfection watcher held by the
 * base class. The default integrity check task is built once, on first request, and the same
 * instance is returned afterwards. Group integrity, baseline update and system integrity check
 * tasks are built fresh on each call for the given native profile name, and each creation is
 * traced.
 */
using System;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.UI.Services.Scan.Common;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;

using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Kes.UI.Services.Scan.Common
{
    public sealed class KesScanTaskFactory : ScanTaskFactoryBase
    {
        /// <summary>
        /// Holds the single default integrity check task; the Lazy defers building it until
        /// GetOrCreateIntegrityCheckScanTask first reads Value.
        /// </summary>
        private readonly Lazy<IntegrityCheckScanTask> _integrityCheckScan;

        public KesScanTaskFactory(ITaskManager taskManager, IQueuedOdsTaskCheckerService queuedOdsTaskChecker, OptionalService<IThreatsInfoProvider> threatsInfoProvider, IActiveDisinfectionWatcher activeDisinfectionWatcher, ProductEvents productEvents, ProfileStateCache profileStateCache, IdleStateProvider idleStateProvider)
            : base(taskManager, queuedOdsTaskChecker, threatsInfoProvider, activeDisinfectionWatcher, productEvents, profileStateCache, idleStateProvider)
        {
            this._integrityCheckScan = new Lazy<IntegrityCheckScanTask>(() => this.CreateIntegrityCheckScanTask());
        }

        public IntegrityCheckScanTask GetOrCreateIntegrityCheckScanTask() => this._integrityCheckScan.Value;

        /// <summary>
        /// Returns a new task on each call, unlike GetOrCreateIntegrityCheckScanTask; a null or
        /// empty name falls back to the default integrity check profile.
        /// </summary>
        public IntegrityCheckScanTask CreateGroupIntegrityCheckScanTask(string nativeProfileName)
        {
            return this.CreateIntegrityCheckScanTask(nativeProfileName);
        }

        public BaselineUpdateTask CreateBaselineUpdateTask(string nativeProfileName)
        {
            BaselineUpdateTask baselineUpdateTask = new BaselineUpdateTask(nativeProfileName, this._taskManager, this._profileStateCache, this._productEvents);
            this.Tracer.TraceInformation($"created BaselineUpdateTask '{nativeProfileName}'");
            return baselineUpdateTask;
        }

        public SystemIntegrityCheckTask CreateSystemIntegrityCheckTask(string nativeProfileName)
        {
            SystemIntegrityCheckTask integrityCheckTask = new SystemIntegrityCheckTask(nativeProfileName, this._taskManager, this._profileStateCache, this._productEvents);
            this.Tracer.TraceInformation($"created SystemIntegrityCheckTask '{nativeProfileName}'");
            return integrityCheckTask;
        }

        /// <summary>
        /// With a null or empty name the native name of ProfileName.IntegrityCheck is used, so
        /// CreateGroupIntegrityCheckScanTask("") and the lazy default both target that profile; any
        /// other name is passed through unchanged.
        /// </summary>
        private IntegrityCheckScanTask CreateIntegrityCheckScanTask(string nativeProfileName = null)
        {
            nativeProfileName = string.IsNullOrEmpty(nativeProfileName) ? ProfileNameConverter.NativeNameToString(ProfileName.IntegrityCheck) : nativeProfileName;
            this.Tracer.TraceInformation($"Create integrity check scan task. Native profile name = {nativeProfileName}");
            return new IntegrityCheckScanTask(nativeProfileName, this._taskManager, this._activeDisinfectionWatcher, this._productEvents, this._profileStateCache);
        }
    }
}
