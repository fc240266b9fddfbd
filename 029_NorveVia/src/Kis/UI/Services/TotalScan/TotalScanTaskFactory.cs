/*
 * Maps each task type to one task object that is created lazily. Every type has its own Lazy
 * field, so a task is constructed only when CreateTask first asks for its type, and each later
 * request for that type returns the same instance through Lazy.Value. TotalScanService calls
 * CreateTask once for each type in the provider's list and keeps the results, so tasks are built
 * only for the types that list names.
 */
using System;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.TotalScan
{
    public sealed class TotalScanTaskFactory
    {
        /// <summary>
        /// Each argument is stored for CreateTask. The first nine go through
        /// Guard.EnsureArgumentIsNotNull, which here also supplies the value that is stored.
        /// </summary>
        public TotalScanTaskFactory(Lazy<DatabaseUpdaterTask> databaseUpdaterTaskFactory, Lazy<WeakSettingsTask> weakSettingsTaskFactory,
            Lazy<AppUpdaterTask> appUpdaterTaskFactory, Lazy<QuickScanTask> quickScanTaskFactory, Lazy<SpeedUpComputerTask> speedUpComputerTaskFactory,
            Lazy<UnusedAppsScanTask> unusedAppsScanTaskFactory, Lazy<DuplicateFilesScanTask> duplicateFilesScanTask, Lazy<BigFilesScanTask> bigFilesScanTask,
            Lazy<ScanHomeNetworkTask> scanHomeNetworkTask,
            Lazy<CompromisedAccountsScanTask> compromisedAccountsScanTaskFactory,
            Lazy<CompromisedPhoneNumbersScanTask> compromisedPhoneNumbersScanTaskFactory)
        {
            _databaseUpdaterTaskFactory = Guard.EnsureArgumentIsNotNull(databaseUpdaterTaskFactory, nameof(databaseUpdaterTaskFactory));
            _weakSettingsTaskFactory    = Guard.EnsureArgumentIsNotNull(weakSettingsTaskFactory, nameof(weakSettingsTaskFactory));
            _appUpdaterTaskFactory      = Guard.EnsureArgumentIsNotNull(appUpdaterTaskFactory, nameof(appUpdaterTaskFactory));
            _quickScanTaskFactory       = Guard.EnsureArgumentIsNotNull(quickScanTaskFactory, nameof(quickScanTaskFactory));
            _speedUpComputerTaskFactory = Guard.EnsureArgumentIsNotNull(speedUpComputerTaskFactory, nameof(speedUpComputerTaskFactory));
            _unusedAppsScanTaskFactory  = Guard.EnsureArgumentIsNotNull(unusedAppsScanTaskFactory, nameof(unusedAppsScanTaskFactory));
            _duplicateFilesScanTask     = Guard.EnsureArgumentIsNotNull(duplicateFilesScanTask, nameof(duplicateFilesScanTask));
            _bigFilesScanTask           = Guard.EnsureArgumentIsNotNull(bigFilesScanTask, nameof(bigFilesScanTask));
            _scanHomeNetworkTaskFactory = Guard.EnsureArgumentIsNotNull(scanHomeNetworkTask, nameof(scanHomeNetworkTask));
            _compromisedAccountsScanTaskFactory = compromisedAccountsScanTaskFactory;
            _compromisedPhoneNumbersScanTaskFactory = compromisedPhoneNumbersScanTaskFactory;
        }
        
        /// <summary>
        /// Reading Value is what builds the task, and only the first call for a type does so. A
        /// second call with the same type returns the object already built, so a type listed twice
        /// by the provider would share one task and have its event handlers added twice. The order
        /// of the cases has no effect on run order, which comes from the provider.
        /// </summary>
        public ITotalScanTask CreateTask(TotalScanTaskType taskType)
        {
            switch (taskType)
            {
                case TotalScanTaskType.DatabaseUpdater:
                    return _databaseUpdaterTaskFactory.Value;
                case TotalScanTaskType.WeakSettings:
                    return _weakSettingsTaskFactory.Value;
                case TotalScanTaskType.AppUpdater:
                    return _appUpdaterTaskFactory.Value;
                case TotalScanTaskType.QuickScan:
                    return _quickScanTaskFactory.Value;
                case TotalScanTaskType.SpeedUpComputer:
                    return _speedUpComputerTaskFactory.Value;
                case TotalScanTaskType.UnUsedApp:
                    return _unusedAppsScanTaskFactory.Value;
                case TotalScanTaskType.DuplicateFiles:
                    return _duplicateFilesScanTask.Value;
                case TotalScanTaskType.BigFiles:
                    return _bigFilesScanTask.Value;
                case TotalScanTaskType.ScanHomeNetwork:
                    return _scanHomeNetworkTaskFactory.Value;
                case TotalScanTaskType.CompromisedAccounts:
                    return _compromisedAccountsScanTaskFactory.Value;
                case TotalScanTaskType.CompromisedPhoneNumber:
                    return _compromisedPhoneNumbersScanTaskFactory.Value;

                // Any TotalScanTaskType value without a case throws here instead of returning
                // null, so every type the provider lists needs a case above.
                default:
                    throw new UnexpectedValueException(taskType, nameof(taskType));
            }
        }

        /// <summary>
        /// One Lazy for each task type; once built, the task is held in its Lazy, and the factory
        /// keeps no other state.
        /// </summary>
        private readonly Lazy<DatabaseUpdaterTask> _databaseUpdaterTaskFactory;
        private readonly Lazy<WeakSettingsTask> _weakSettingsTaskFactory;
        private readonly Lazy<AppUpdaterTask> _appUpdaterTaskFactory;
        private readonly Lazy<QuickScanTask> _quickScanTaskFactory;
        private readonly Lazy<SpeedUpComputerTask> _speedUpComputerTaskFactory;
        private readonly Lazy<UnusedAppsScanTask> _unusedAppsScanTaskFactory;
        private readonly Lazy<DuplicateFilesScanTask> _duplicateFilesScanTask;
        private readonly Lazy<BigFilesScanTask> _bigFilesScanTask;
        private readonly Lazy<ScanHomeNetworkTask> _scanHomeNetworkTaskFactory;
        private readonly Lazy<CompromisedAccountsScanTask> _compromisedAccountsScanTaskFactory;
        private readonly Lazy<CompromisedPhoneNumbersScanTask> _compromisedPhoneNumbersScanTaskFactory;
    }
}
