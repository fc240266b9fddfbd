using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.UI.Services.Scan.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// Kis's scan tasks: the platform's own, and the performance-tools tasks the total scan follows
/// (each made once, on first request, and shared).
/// </summary>
public sealed class ScanTaskFactory : ScanTaskFactoryBase
{
    public ScanTaskFactory(ITaskManager taskManager, IQueuedOdsTaskCheckerService queuedOdsTaskChecker, OptionalService<IThreatsInfoProvider> threatsInfoProvider, IActiveDisinfectionWatcher activeDisinfectionWatcher, ProductEvents productEvents, ProfileStateCache profileStateCache, IdleStateProvider idleStateProvider)
        : base(taskManager, queuedOdsTaskChecker, threatsInfoProvider, activeDisinfectionWatcher, productEvents, profileStateCache, idleStateProvider)
    {
        _bigFilesScan = new Lazy<FilesScanTask>(() => new FilesScanTask(ProfileName.LargeFilesScanner, _taskManager, _activeDisinfectionWatcher, _profileStateCache));
        _duplicateFilesScan = new Lazy<FilesScanTask>(() => new FilesScanTask(ProfileName.DuplicateFilesScanner, _taskManager, _activeDisinfectionWatcher, _profileStateCache));
        _junkFilesScan = new Lazy<JunkFilesScanTask>(() => new JunkFilesScanTask(_taskManager, _activeDisinfectionWatcher, _profileStateCache));
        _junkFilesCleanup = new Lazy<JunkFilesCleanupTask>(() => new JunkFilesCleanupTask(_taskManager, _activeDisinfectionWatcher, _profileStateCache));
        _registryProblemScanner = new Lazy<RegistryProblemTask>(() => new RegistryProblemTask(ProfileName.RegistryScanner, _taskManager, _activeDisinfectionWatcher, _profileStateCache));
        _registryProblemRemover = new Lazy<RegistryProblemTask>(() => new RegistryProblemTask(ProfileName.RegistryProblemsRemover, _taskManager, _activeDisinfectionWatcher, _profileStateCache));
    }

    public FilesScanTask GetOrCreateBigFilesScanTask() => _bigFilesScan.Value;

    public FilesScanTask GetOrCreateDuplicateFilesScanTask() => _duplicateFilesScan.Value;

    public JunkFilesScanTask GetOrCreateJunkFilesScanTask() => _junkFilesScan.Value;

    public JunkFilesCleanupTask GetOrCreateJunkFilesCleanupTask() => _junkFilesCleanup.Value;

    public RegistryProblemTask GetOrCreateRegistryProblemScannerTask() => _registryProblemScanner.Value;

    public RegistryProblemTask GetOrCreateRegistryProblemRemoverTask() => _registryProblemRemover.Value;

    private readonly Lazy<FilesScanTask> _bigFilesScan;
    private readonly Lazy<FilesScanTask> _duplicateFilesScan;
    private readonly Lazy<JunkFilesScanTask> _junkFilesScan;
    private readonly Lazy<JunkFilesCleanupTask> _junkFilesCleanup;
    private readonly Lazy<RegistryProblemTask> _registryProblemScanner;
    private readonly Lazy<RegistryProblemTask> _registryProblemRemover;
}
