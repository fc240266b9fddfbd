/*
 * Drives the balloon shown when a product task fails. The task id from the balloon data selects
 * the error category, the pane for the report link, and whether the updater link starts an update
 * or opens the update reports. The raw error code is reinterpreted per category as an updater,
 * HIPS, parental control, backup or system error. Values are computed from Data on each read, and
 * both command properties build a new command on every access.
 */
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TaskState;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Enums.Updater;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Tasks.Updater;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskStateBalloons
{
    public class TaskFailedBalloonViewModel
        : BalloonNotificationViewModel<TaskExecutionFailedBalloon>
    {
        /// <summary>
        /// Kept as fields because the commands are created in property getters rather than in the
        /// constructor.
        /// </summary>
        private readonly ViewNavigator _viewNavigator;
        private readonly UpdaterTask _updaterTask;

        public TaskFailedBalloonViewModel(
            BalloonNotification balloonNotification,
            ViewNavigator viewNavigator,
            UpdaterTask updaterTask)
            : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(updaterTask, nameof(updaterTask));

            _viewNavigator = viewNavigator;
            _updaterTask = updaterTask;
        }

        public TaskId TaskId
        {
            get { return Data.TaskId; }
        }

        /// <summary>
        /// True only for update task failures whose converted facade result is
        /// FacadeUpdaterFastestServerNotFoundError or FacadeUpdaterFastestProxyNotFoundError. This
        /// flag also switches UpdaterLinkCommand to starting an update.
        /// </summary>
        public bool IsUpdaterCannotUpdateNotification
        {
            get
            {
                return IsUpdateFailedNotification &&
                       (UpdaterResult == UpdaterResult.FacadeUpdaterFastestServerNotFoundError ||
                        UpdaterResult == UpdaterResult.FacadeUpdaterFastestProxyNotFoundError);
            }
        }

        public bool IsUpdateFailedNotification
        {
            get { return TaskId == TaskId.UpdateTask; }
        }

        /// <summary>
        /// Updater and backup tasks map to their category without checking the code. HIPS and
        /// parental control tasks keep their category only when the error code is a defined value
        /// of the matching enum; otherwise they become Unknown. Any other task becomes SystemError
        /// when SystemErrorConverter accepts the code, and Unknown otherwise.
        /// </summary>
        public TaskFailedErrorType TaskFailedErrorType
        {
            get
            {
                switch (Data.TaskId)
                {
                    case TaskId.UpdateTask:
                        return TaskFailedErrorType.Updater;

                    case TaskId.HipsTask:
                        return GetErrorType<HipsTaskError>(Data.ErrorCode, TaskFailedErrorType.Hips);

                    case TaskId.ParentalControlTask:
                        return GetErrorType<ParentalControlTaskError>(Data.ErrorCode, TaskFailedErrorType.ParentalControl);

                    case TaskId.BackupTask:
                    case TaskId.BackupAutoRestoreTask:
                        return TaskFailedErrorType.Backup;

                    default:
                        return SystemErrorConverter.TryConvert(Data.ErrorCode, out _)
                            ? TaskFailedErrorType.SystemError
                            : TaskFailedErrorType.Unknown;
                }
            }
        }

        public UpdaterResult UpdaterResult
        {
            get { return UpdaterResultConverter.GetFacadeResult(Data.ErrorCode); }
        }

        /// <summary>
        /// These accessors reinterpret the same ErrorCode without checking TaskId, so the one that
        /// matches TaskFailedErrorType is the meaningful one. For example, this plain cast yields
        /// an undefined HipsTaskError value for a code from another task.
        /// </summary>
        public HipsTaskError HipsTaskError
        {
            get { return (HipsTaskError)Data.ErrorCode; }
        }

        public ParentalControlTaskError ParentalControlTaskError
        {
            get { return (ParentalControlTaskError)Data.ErrorCode; }
        }

        public BackupError BackupError
        {
            // The code is cast to int before conversion, so in an unchecked context a value above
            // int.MaxValue is passed as a negative number.
            get { return NorveVia.Platform.NativeInterop.Eka.ResultConverter.ConvertResultToEnum((int)Data.ErrorCode).ToBackupError(); }
        }

        public SystemError SystemError
        {
            // Falls back to SystemError.NotSystemError when the converter rejects the code; the
            // same rejection sends TaskFailedErrorType to Unknown for unlisted tasks.
            get { return SystemErrorConverter.TryConvert(Data.ErrorCode, out var result) ? result : SystemError.NotSystemError; }
        }

        public uint ErrorCode
        {
            get { return Data.ErrorCode; }
        }

        /// <summary>
        /// A new command is built on each get and opens the report pane for the failed task.
        /// BackupTask and BackupAutoRestoreTask share the Backup pane, and Application, like every
        /// unlisted task, opens the System pane.
        /// </summary>
        public ICommand ReportLinkCommand
        {
            get
            {
                switch (TaskId)
                {
                    case TaskId.WebAvTask:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.WebMonitoring));
                    case TaskId.BackupTask:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.Backup));
                    case TaskId.UpdateTask:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.Update));
                    case TaskId.BackupAutoRestoreTask:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.Backup));
                    case TaskId.SbrTask:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.Scan));
                    case TaskId.Mail30X:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.AntiSpam));
                    case TaskId.IdsTask:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.Firewall));
                    case TaskId.PcaTask:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.PhishingAntivirus));
                    case TaskId.MailAvTask:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.MailMonitoring));
                    case TaskId.HipsTask:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.AppControl));
                    case TaskId.Application:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.System));
                    default:
                        return new DelegateCommand(() => _viewNavigator.ShowDetailedReports(EventsPaneType.System));
                }
            }
        }

        /// <summary>
        /// In the server-or-proxy-not-found updater case, the command starts an update marked as
        /// user-initiated, and its can-execute check returns IsUpdateAllowed. In every other case
        /// it opens the update reports.
        /// </summary>
        public ICommand UpdaterLinkCommand
        {
            get => IsUpdaterCannotUpdateNotification
                ? new DelegateCommand(
                    () => _updaterTask.Start(RequestInitiatorType.User), () => _updaterTask.IsUpdateAllowed)
                : new DelegateCommand(
                    () => _viewNavigator.ShowDetailedReports(EventsPaneType.Update));
        }

        /// <summary>
        /// Returns the given category only when errorCode is a defined value of T, and Unknown
        /// otherwise; for example, a HIPS task code missing from HipsTaskError turns the category
        /// into Unknown.
        /// </summary>
        private TaskFailedErrorType GetErrorType<T>(uint errorCode, TaskFailedErrorType t) where T : struct, Enum
        {
            return EnumOperations.IsValidValue<T>(errorCode) ? t : TaskFailedErrorType.Unknown;
        }
    }
}
