/*
 * Builds Windows 10 toast data for two kinds of balloon: tasks that were disabled and a task whose
 * execution failed. Each public static factory checks its argument, creates a new builder and
 * calls the matching private GetToast overload. For a failed task, GetTaskFailedErrorType first
 * sorts the failure into a category from the task id and error code. GetToast then sends it to one
 * method per category, and that method picks the title and body localization keys and the toast
 * action, which is turned into a protocol URI. The error-to-key dictionaries are instance fields,
 * so every factory call builds them afresh.
 */
using System;
using System.Collections.Generic;

using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Balloons.ViewModel.TaskStateBalloons;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TaskState;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.UI.Platform.Toasts;

using NorveVia.Platform.NativeInterop.Enums.Updater;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
    /// <summary>
    /// Has no state beyond the two read-only lookup maps, which are filled once per instance and
    /// only read after that.
    /// </summary>
    public sealed class TaskStateToastBuilder : ToastBuilderBase
    {
        /// <summary>
        /// Only the balloon is checked for null, via Guard. productName is passed through unchecked
        /// as the ProductName substitution value.
        /// </summary>
        public static Win10ToastData CreateTasksDisabledToast(TasksDisabledBalloonData balloon, string productName)
        {
            Guard.ArgumentIsNotNull(balloon, null, nameof(balloon));

            // GetToast is an instance method, so a throwaway builder instance is created for this
            // one call.
            return new TaskStateToastBuilder().GetToast(balloon, productName);
        }

        public static Win10ToastData CreateTaskExecutionFailedToast(TaskExecutionFailedBalloon balloon)
        {
            Guard.ArgumentIsNotNull(balloon, null, nameof(balloon));

            return new TaskStateToastBuilder().GetToast(balloon);
        }

        #region TaskDisabled

        /// <summary>
        /// Only DisabledTasksSeverity.HighRisk selects "HighRiskTasksDisabled". Every other
        /// severity value falls back to the generic "TasksDisabled" key. In both cases the product
        /// name is substituted into the text and clicking opens TasksDisabledView.
        /// </summary>
        private Win10ToastData GetToast(TasksDisabledBalloonData balloon, string productName)
        {
            string localizationKey = balloon.DisabledTasksMaxSeverity == DisabledTasksSeverity.HighRisk ?
                "HighRiskTasksDisabled" :
                "TasksDisabled";

            return CreateToastData(localizationKey, ToastAction.TasksDisabledView, null, new Dictionary<string, string>
            {
                { "ProductName", productName }
            }, false);
        }

        #endregion TaskDisabled

        #region TaskFailed

        /// <summary>
        /// Maps each backup error to the localization key used for the toast body. Here every key
        /// is the enum member's own name. GetToastForBackupError looks up any error missing from
        /// this map as "UnknownError" instead.
        /// </summary>
        private readonly Dictionary<BackupError, string> _backupErrorToLocIdMap = new Dictionary<BackupError, string>
        {
            { BackupError.UndefinedError, "UndefinedError" },
            { BackupError.AccessDeniedError, "AccessDeniedError" },
            { BackupError.StoragePathInvalidError, "StoragePathInvalidError" },
            { BackupError.StorageExistsError, "StorageExistsError" },
            { BackupError.StorageConnectedError, "StorageConnectedError" },
            { BackupError.StorageBusyError, "StorageBusyError" },
            { BackupError.StorageNotFoundError, "StorageNotFoundError" },
            { BackupError.NetworkNotAvailableError, "NetworkNotAvailableError" },
            { BackupError.StorageCannotOpenError, "StorageCannotOpenError" },
            { BackupError.OnlineStorageAuthError, "OnlineStorageAuthError" },
            { BackupError.NetworkStorageAuthError, "NetworkStorageAuthError" },
            { BackupError.OutOfSpaceError, "OutOfSpaceError" },
            { BackupError.InvalidPasswordError, "InvalidPasswordError" },
            { BackupError.StorageWriteError, "StorageWriteError" },
            { BackupError.StorageReadError, "StorageReadError" },
            { BackupError.FileExists, "FileExists" },
            { BackupError.LocalFileReadError, "LocalFileReadError" },
            { BackupError.LocalFileWriteError, "LocalFileWriteError" },
            { BackupError.NotValidBackupSourceError, "NotValidBackupSourceError" },
            { BackupError.FunctionalityNotAvailableError, "FunctionalityNotAvailableError" },
            { BackupError.OnlineBackupProviderNotAvailableError, "OnlineBackupProviderNotAvailableError" },
            { BackupError.OnlineBackupNotEnoughSpaceError, "OnlineBackupNotEnoughSpaceError" },
            { BackupError.LogonFailedError, "LogonFailedError" },
            { BackupError.UnsupportedStorageVersionError, "UnsupportedStorageVersionError" }            
        };

        /// <summary>
        /// Maps system errors to body keys of the form TaskFailed_SystemError_&lt;name&gt;_Body.
        /// The keys are written out in full rather than built from the enum name, because a few do
        /// not match it letter for letter (NotEnoughMemory maps to "..._NotEnougthMemory_Body"). A
        /// new enum member therefore needs an entry here and a matching resource string.
        /// </summary>
        private readonly Dictionary<SystemError, string> _systemErrorToLocIdMap = new Dictionary<SystemError, string>
        {
            { SystemError.AccessDenied, "TaskFailed_SystemError_AccessDenied_Body" },
            { SystemError.ComponentCannotBeLoaded, "TaskFailed_SystemError_ComponentCannotBeLoaded_Body" },
            { SystemError.ComponentsInteractionError, "TaskFailed_SystemError_ComponentsInteractionError_Body" },
            { SystemError.DatabasesAreCorrupted, "TaskFailed_SystemError_DatabasesAreCorrupted_Body" },
            { SystemError.DeviceError, "TaskFailed_SystemError_DeviceError_Body" },
            { SystemError.DeviceIsNotReady, "TaskFailed_SystemError_DeviceIsNotReady_Body" },
            { SystemError.DriverNotFound, "TaskFailed_SystemError_DriverNotFound_Body" },
            { SystemError.LoadingDatabase, "TaskFailed_SystemError_LoadingDatabase_Body" },
            { SystemError.IncorrectObjectState, "TaskFailed_SystemError_IncorrectObjectState_Body" },
            { SystemError.IncorrectUserNameOrPassword, "TaskFailed_SystemError_IncorrectUserNameOrPassword_Body" },
            { SystemError.InitializationError, "TaskFailed_SystemError_InitializationError_Body" },
            { SystemError.InvalidDigitalSignature, "TaskFailed_SystemError_InvalidDigitalSignature_Body" },
            { SystemError.InvalidFormat, "TaskFailed_SystemError_InvalidFormat_Body" },
            { SystemError.InvalidModule, "TaskFailed_SystemError_InvalidModule_Body" },
            { SystemError.InvalidObject, "TaskFailed_SystemError_InvalidObject_Body" },
            { SystemError.InvalidSignature, "TaskFailed_SystemError_InvalidSignature_Body" },
            { SystemError.InvalidVersion, "TaskFailed_SystemError_InvalidVersion_Body" },
            { SystemError.LicenseIsMissing, "TaskFailed_SystemError_LicenseIsMissing_Body" },
            { SystemError.ModuleNotFound, "TaskFailed_SystemError_ModuleNotFound_Body" },
            { SystemError.ModuleWasNotAuthenticated, "TaskFailed_SystemError_ModuleWasNotAuthenticated_Body" },
            { SystemError.NotDigitallySigned, "TaskFailed_SystemError_NotDigitallySigned_Body" },
            { SystemError.NotEnoughMemory, "TaskFailed_SystemError_NotEnougthMemory_Body" },
            { SystemError.NotEnoughRights, "TaskFailed_SystemError_NotEnougthRights_Body" },
            { SystemError.NotImplemeneted, "TaskFailed_SystemError_NotImplemeneted_Body" },
            { SystemError.NotSupported, "TaskFailed_SystemError_NotSupported_Body" },
            { SystemError.ObjectAlreadyExists, "TaskFailed_SystemError_ObjectAlreadyExists_Body" },
            { SystemError.ObjectIsInUseByAnotherApplication, "TaskFailed_SystemError_ObjectIsInUseByAnotherApplication_Body" },
            { SystemError.ObjectIsLocked, "TaskFailed_SystemError_ObjectIsLocked_Body" },
            { SystemError.ObjectIsPasswordProtected, "TaskFailed_SystemError_ObjectIsPasswordProtected_Body" },
            { SystemError.ObjectNotFound, "TaskFailed_SystemError_ObjectNotFound_Body" },
            { SystemError.OperationCanceled, "TaskFailed_SystemError_OperationCanceled_Body" },
            { SystemError.OutOfSpace, "TaskFailed_SystemError_OutOfSpace_Body" },
            { SystemError.ReadError, "TaskFailed_SystemError_ReadError_Body" },
            { SystemError.TaskCannotBeStartedInSafeMode, "TaskFailed_SystemError_TaskCannotBeStartedInSafeMode_Body" },
            { SystemError.TaskDisabled, "TaskFailed_SystemError_TaskDisabled_Body" },
            { SystemError.TaskLaunchNotPossible, "TaskFailed_SystemError_TaskLaunchNotPossible_Body" },
            { SystemError.TheTaskWasStopped, "TaskFailed_SystemError_TheTaskWasStopped_Body" },
            { SystemError.TimedOut, "TaskFailed_SystemError_TimedOut_Body" },
            { SystemError.UndefinedError, "TaskFailed_SystemError_UndefinedError_Body" },
            { SystemError.WriteError, "TaskFailed_SystemError_WriteError_Body" },
            { SystemError.WriteProtection, "TaskFailed_SystemError_WriteProtection_Body" },
            { SystemError.PlaftormError, "TaskFailed_SystemError_PlaftormError_Body" }
        };

        /// <summary>
        /// The category decides which builder method runs. Any TaskFailedErrorType value not listed
        /// in the switch throws UnexpectedValueException rather than producing a toast.
        /// </summary>
        private Win10ToastData GetToast(TaskExecutionFailedBalloon balloon)
        {
            TaskFailedErrorType errorType = GetTaskFailedErrorType(balloon);

            switch (errorType)
            {
                case TaskFailedErrorType.Unknown:
                    return GetToastForUnknownError(balloon);
                case TaskFailedErrorType.System:
                    return GetToastForSystemError(balloon);
                case TaskFailedErrorType.Backup:
                    return GetToastForBackupError(balloon);
                case TaskFailedErrorType.ParentalControl:
                    return GetToastForParentalControlError(balloon);
                case TaskFailedErrorType.Hips:
                    return GetToastForHipsError(balloon);
                case TaskFailedErrorType.Updater:
                    return GetToastForUpdaterError(balloon);
                default:
                    throw new UnexpectedValueException(errorType, null, "error");
            }
        }

        /// <summary>
        /// The category depends on the task first. HipsActive and ParentalControl count as their
        /// own category only when the error code is a defined member of that task's error enum;
        /// otherwise they count as System. KBackup and KRestore are always Backup, and
        /// BackupUpdater is always Updater. All other tasks count as System when
        /// SystemErrorConverter accepts the code, and as Unknown when it does not.
        /// </summary>
        private static TaskFailedErrorType GetTaskFailedErrorType(TaskExecutionFailedBalloon balloon)
        {
            switch (balloon.TaskId)
            {
                case TaskId.HipsActive:
                    return GetErrorType<HipsTaskError>(balloon.ErrorCode, TaskFailedErrorType.Hips);
                case TaskId.ParentalControl:
                    return GetErrorType<ParentalControlTaskError>(balloon.ErrorCode, TaskFailedErrorType.ParentalControl);
                case TaskId.KBackup:
                case TaskId.KRestore:
                    return TaskFailedErrorType.Backup;
                case TaskId.CloudRemoteFolder:
                case TaskId.CloudRemote:
                    // The cloud tasks apply the same converter test as the fallback below.
                    return SystemErrorConverter.TryConvert(balloon.ErrorCode, out _) ? TaskFailedErrorType.System : TaskFailedErrorType.Unknown;
                case TaskId.BackupUpdater:
                    return TaskFailedErrorType.Updater;
            }

            return SystemErrorConverter.TryConvert(balloon.ErrorCode, out _) ? TaskFailedErrorType.System : TaskFailedErrorType.Unknown;
        }

        /// <summary>
        /// The title key is built from the TaskId name, so TaskId.CloudRemote gives
        /// "CloudRemoteFailed_Title". The body shows the raw error code in decimal, so an ErrorCode
        /// of 5 shows as "5".
        /// </summary>
        private static Win10ToastData GetToastForUnknownError(TaskExecutionFailedBalloon balloon)
        {
            return new Win10ToastData(
                GetLocalizedString($"{balloon.TaskId}Failed_Title"),
                GetLocalizedString("TaskFailed_UnspecifiedError_Body", new Dictionary<string, string>
                {
                    { "ErrorCode", balloon.ErrorCode.ToString() }
                }),
                ToastActionsBase.ConvertToProtocolUri(GetActionFromTaskId(balloon)));
        }

        /// <summary>
        /// The body depends only on the converted SystemError. The title and click action come from
        /// the TaskId, as in the unknown-error path.
        /// </summary>
        private Win10ToastData GetToastForSystemError(TaskExecutionFailedBalloon balloon)
        {
            // An out argument is always assigned by the callee, so this initial value does not
            // survive the call. The UndefinedError fallback actually comes from the ContainsKey
            // check below.
            SystemError sysErr = SystemError.UndefinedError;
            SystemErrorConverter.TryConvert(balloon.ErrorCode, out sysErr);

            // Logged at warning level on every system-error toast, together with both the raw code
            // and the converted value.
            ToastTracer.TraceWarning("Get toast for System Error. " +
                $"Baloon details:[errCode:{balloon.ErrorCode}, taskId:{balloon.TaskId}], " +
                $"converted error:{sysErr}");

            // Hips and ParentalControl codes that are not defined in their own enums reach this
            // method even when the converter cannot map them. This check makes the indexer below
            // safe, because UndefinedError is always present in the map.
            if (!_systemErrorToLocIdMap.ContainsKey(sysErr))
            {
                sysErr = SystemError.UndefinedError;
            }

            return new Win10ToastData(
                GetLocalizedString($"{balloon.TaskId}Failed_Title"),
                GetLocalizedString(_systemErrorToLocIdMap[sysErr]),
                ToastActionsBase.ConvertToProtocolUri(GetActionFromTaskId(balloon)));
        }

        private Win10ToastData GetToastForBackupError(TaskExecutionFailedBalloon balloon)
        {
            // The unsigned code is cast to int before conversion. In the default unchecked
            // context, a value above int.MaxValue wraps to a negative number.
            BackupError errorCode = ResultConverter.ConvertResultToEnum((int)balloon.ErrorCode).ToBackupError();

            // Only KBackup and KRestore are classified as Backup, so anything other than KBackup
            // here means a restore.
            var caption = GetLocalizedString(balloon.TaskId == TaskId.KBackup ? "BackupFailed_Title" : "RestoreFailed_Title");
            // Codes without an entry in the map use the "UnknownError" key. The lookup passes
            // "Backup" as the second argument, in the same way the updater path passes
            // "DetailedReportsUpdater".
            var description = GetLocalizedString(_backupErrorToLocIdMap.ContainsKey(errorCode) ? _backupErrorToLocIdMap[errorCode] : "UnknownError", "Backup");

            // The click action is the same for backup and restore failures and does not depend on
            // the error.
            return new Win10ToastData(caption, description, ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenBackupTaskFailedNotification));
        }

        /// <summary>
        /// Every branch opens HipsHipsDisabledView. Only the two listed codes get a dedicated body.
        /// Any other code gets a title-only toast built from the "ParentalControlFailed" prefix.
        /// </summary>
        private static Win10ToastData GetToastForParentalControlError(TaskExecutionFailedBalloon balloon)
        {
            // The classifier sent this balloon here only if the code is a defined
            // ParentalControlTaskError value, so the cast lands on a real member.
            ParentalControlTaskError errorCode = (ParentalControlTaskError)(int)balloon.ErrorCode;

            switch (errorCode)
            {
                case ParentalControlTaskError.ErrHipsWarning:
                    return new Win10ToastData(
                        GetLocalizedString("ParentalControlFailed_Title"),
                        GetLocalizedString("ParentalControlFailed_HeuristicFault_Body"),
                        ToastActionsBase.ConvertToProtocolUri(ToastAction.HipsHipsDisabledView));
                case ParentalControlTaskError.ErrNoDriver:
                    return new Win10ToastData(
                        GetLocalizedString("ParentalControlFailed_Title"),
                        GetLocalizedString("ParentalControlFailed_NoDriver_Body"),
                        ToastActionsBase.ConvertToProtocolUri(ToastAction.HipsHipsDisabledView));
                default:
                    return CreateToastDataWithoutBody(
                        "ParentalControlFailed",
                        ToastAction.HipsHipsDisabledView);
            }
        }

        /// <summary>
        /// Only ErrFltDeviceError has its own body text. Every other defined HipsTaskError gets a
        /// title-only toast with the "HipsTaskFailed" prefix. Both paths open the HIPS optimization
        /// view.
        /// </summary>
        private static Win10ToastData GetToastForHipsError(TaskExecutionFailedBalloon balloon)
        {
            HipsTaskError errorCode = (HipsTaskError)(int)balloon.ErrorCode;

            switch(errorCode)
            {
                case HipsTaskError.ErrFltDeviceError:
                    return new Win10ToastData(
                        GetLocalizedString("HIPSFailed_Title"),
                        GetLocalizedString("HIPSFailed_FltDevError_Body"),
                        ToastActionsBase.ConvertToProtocolUri(ToastAction.HipsOptimizationView)
                    );
                default:
                    return CreateToastDataWithoutBody(
                        "HipsTaskFailed",
                        ToastAction.HipsOptimizationView); ;
            }
        }

        /// <summary>
        /// The body key is "Result_" followed by the UpdaterResult name, looked up with
        /// "DetailedReportsUpdater". For example, UpdaterResult.OutOfMemory gives
        /// "Result_OutOfMemory". The click target switches to the low-disk-space view only when a
        /// BackupUpdater task fails with OutOfMemory or ComponentDownload; every other case opens
        /// the update view.
        /// </summary>
        private static Win10ToastData GetToastForUpdaterError(TaskExecutionFailedBalloon balloon)
        {
            UpdaterResult result = UpdaterResultConverter.GetFacadeResult(balloon.ErrorCode);

            // Only BackupUpdater is classified as Updater, so the TaskId part of this test holds
            // for every balloon that currently reaches here.
            var isFreeHddSpaceLackError = balloon.TaskId == TaskId.BackupUpdater &&
                (result == UpdaterResult.OutOfMemory ||
                 result == UpdaterResult.ComponentDownload);

            LocExtension resultLocExtension = GetLocalizedString(
                $"Result_{result}",
                "DetailedReportsUpdater");

            return new Win10ToastData(
                GetLocalizedString("UpdaterFailed_Title"),
                resultLocExtension,
                ToastActionsBase.ConvertToProtocolUri(isFreeHddSpaceLackError 
                            ? ToastAction.UpdaterHDDSpaceIsNotEnoughView
                            : ToastAction.UpdaterUpdateView));
        }

        /// <summary>
        /// Chooses the click action for the unknown-error and system-error toasts. ProductUpdate
        /// and any unlisted task both give ToastAction.Undefined.
        /// </summary>
        private static ToastAction GetActionFromTaskId(TaskExecutionFailedBalloon balloon)
        {
            switch (balloon.TaskId)
            {
                case TaskId.ProductActivate:
                    return ToastAction.Licensing;
                case TaskId.KBackup:
                case TaskId.KRestore:
                    return ToastAction.OpenBackupTaskFailedNotification;
                case TaskId.BackupUpdater:
                    return ToastAction.UpdaterUpdateView;
                case TaskId.ParentalControlOptimization:
                    return ToastAction.ParentalControlOptimizationView;
                case TaskId.CloudRemote:
                    return ToastAction.CloudLogin;
                case TaskId.WebcamEbliss:
                    return ToastAction.WebCam;
                case TaskId.SecureKeyboard:
                    return ToastAction.WidgetView;
                case TaskId.SafeConnect:
                    return ToastAction.SaveLoginView;
                case TaskId.HipsActive:
                    return ToastAction.HipsOptimizationView;
                case TaskId.ProductUpdate:
                    return ToastAction.Undefined;
                default:
                    return ToastAction.Undefined;
            }
        }

        /// <summary>
        /// Returns the given category when errorCode is a defined value of enum T, and System
        /// otherwise. For example, a HipsActive failure whose code is not a HipsTaskError member is
        /// treated as a system error.
        /// </summary>
        private static TaskFailedErrorType GetErrorType<T>(uint errorCode, TaskFailedErrorType t) where T : struct, Enum
        {
            return EnumOperations.IsValidValue<T>(errorCode) ? t : TaskFailedErrorType.System;
        }

        #endregion TaskFailed
    }
}
