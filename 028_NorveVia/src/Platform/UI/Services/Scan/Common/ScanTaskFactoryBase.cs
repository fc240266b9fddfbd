using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Platform.UI.Services.Scan.Common;

/// <summary>
/// Makes the scan tasks the scan task manager lists. The product's own scans are made once, on
/// first request, and shared; tasks over a named (custom, context, group, temporary) profile are
/// made anew on each call.
/// </summary>
public abstract class ScanTaskFactoryBase
{
    protected readonly ComponentTracer Tracer;
    protected readonly ITaskManager _taskManager;
    protected readonly IQueuedOdsTaskCheckerService _queuedOdsTaskChecker;
    protected readonly OptionalService<IThreatsInfoProvider> _threatsInfoProvider;
    protected readonly IActiveDisinfectionWatcher _activeDisinfectionWatcher;
    protected readonly ProductEvents _productEvents;
    protected readonly ProfileStateCache _profileStateCache;
    protected readonly IdleStateProvider _idleStateProvider;

    private readonly Lazy<LiveScanTask> _fullScan;
    private readonly Lazy<LiveScanTask> _criticalAreaScan;
    private readonly Lazy<LiveScanTask> _idleScan;
    private readonly Lazy<LiveScanTask> _qScan;
    private readonly Lazy<VulnerabilityScanTask> _vulnerabilityScan;

    protected ScanTaskFactoryBase(
        ITaskManager taskManager,
        IQueuedOdsTaskCheckerService queuedOdsTaskChecker,
        OptionalService<IThreatsInfoProvider> threatsInfoProvider,
        IActiveDisinfectionWatcher activeDisinfectionWatcher,
        ProductEvents productEvents,
        ProfileStateCache profileStateCache,
        IdleStateProvider idleStateProvider)
    {
        _taskManager = Guard.EnsureArgumentIsNotNull(taskManager);
        _queuedOdsTaskChecker = Guard.EnsureArgumentIsNotNull(queuedOdsTaskChecker);
        _threatsInfoProvider = Guard.EnsureArgumentIsNotNull(threatsInfoProvider);
        _activeDisinfectionWatcher = Guard.EnsureArgumentIsNotNull(activeDisinfectionWatcher);
        _productEvents = Guard.EnsureArgumentIsNotNull(productEvents);
        _profileStateCache = Guard.EnsureArgumentIsNotNull(profileStateCache);
        _idleStateProvider = Guard.EnsureArgumentIsNotNull(idleStateProvider);
        Tracer = ComponentTracer.Get("Scan", this, false);

        _fullScan = new Lazy<LiveScanTask>(() => CreateScanTask(ScanTaskType.FullScan, ProfileName.FullScan));
        _criticalAreaScan = new Lazy<LiveScanTask>(() => CreateScanTask(ScanTaskType.CriticalAreaScan, ProfileName.CriticalAreaScan));
        _idleScan = new Lazy<LiveScanTask>(() => CreateScanTask(ScanTaskType.IdleScan, ProfileName.IdleScan));
        _qScan = new Lazy<LiveScanTask>(() => CreateScanTask(ScanTaskType.QScan, ProfileName.QScan));
        _vulnerabilityScan = new Lazy<VulnerabilityScanTask>(() => new VulnerabilityScanTask(
            ProfileNameConverter.NativeNameToString(ProfileName.VulnerabilityScan), _taskManager, _queuedOdsTaskChecker,
            _threatsInfoProvider, _activeDisinfectionWatcher, _productEvents, _idleStateProvider));
    }

    public LiveScanTask GetOrCreateFullScanTask() => _fullScan.Value;

    public LiveScanTask GetOrCreateCriticalAreaScanTask() => _criticalAreaScan.Value;

    public LiveScanTask GetOrCreateIdleScanTask() => _idleScan.Value;

    public LiveScanTask GetOrCreateQScanTask() => _qScan.Value;

    public VulnerabilityScanTask GetOrCreateVulnerabilityScanTask() => _vulnerabilityScan.Value;

    public LiveScanTask CreateCustomAreaScanTask(string nativeProfileName) => CreateScanTask(ScanTaskType.CustomAreaScan, nativeProfileName);

    public LiveScanTask CreateContextScanTask(string nativeProfileName) => CreateScanTask(ScanTaskType.ContextScan, nativeProfileName);

    public LiveScanTask CreateGroupScanTask(string nativeProfileName) => CreateScanTask(ScanTaskType.GroupScanTask, nativeProfileName);

    public LiveScanTask CreateKeaTemporaryCriticalAreaScanTask(string nativeProfileName) => CreateScanTask(ScanTaskType.CriticalAreaScan, nativeProfileName);

    public LiveScanTask CreateActiveDisinfectScanTask() => CreateScanTask(ScanTaskType.ActiveThreatCure, ProfileName.ActiveDisinfect);

    /// <summary>
    /// Null when the task manager holds no removable scan profile of that name.
    /// </summary>
    public LiveScanTask TryCreateRemovableScanTask(string nativeProfileName)
    {
        if (!_taskManager.TryGetProfileInfo(ProfileName.RemovableScan, nativeProfileName, out Profile _, out var errorResult))
        {
            Tracer.TraceWarning($"{nameof(TryCreateRemovableScanTask)}: no profile {nativeProfileName}: {errorResult.ErrorValue}");
            return null;
        }

        return CreateScanTask(ScanTaskType.RemovablesScan, nativeProfileName);
    }

    private LiveScanTask CreateScanTask(ScanTaskType scanTaskType, ProfileName profileName) =>
        CreateScanTask(scanTaskType, ProfileNameConverter.NativeNameToString(profileName));

    private LiveScanTask CreateScanTask(ScanTaskType scanTaskType, string nativeProfileName)
    {
        Tracer.TraceInformation($"Create {scanTaskType} scan task. Native profile name = {nativeProfileName}");
        return new LiveScanTask(scanTaskType, ProfileNameConverter.ParseNativeName(nativeProfileName), nativeProfileName, _taskManager,
            _queuedOdsTaskChecker, _threatsInfoProvider, _activeDisinfectionWatcher, _productEvents, _idleStateProvider);
    }
}
