/*
 * Presents a backup or restore event as report grid text. The notification kind (KisEventId)
 * drives most of it: it selects the description field list and decides whether path, file name,
 * size, result, total files and action are shown or left empty. Paths are split into folder and
 * file name only for file objects. Text lookups build resource keys from enum values, often with
 * prefixes, in the "DetailedReportsBackup" resources.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Core.Localization.Interfaces;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Core.Visuals.HostApi;
using NorveVia.UI.Platform.Reports.Model.Common;
using System;
using System.Collections.Generic;
using System.IO;

namespace NorveVia.UI.Platform.Reports.Model.Backup
{
    [LocalizationDefaultScope("Report_headers")]
    [ColumnOrder(new[] {
        nameof(TimestampDate),
        nameof(Name),
        nameof(TaskName),
        nameof(Path),
        nameof(FileName),
        nameof(ErrorReason),
        nameof(Error),
        nameof(Result),
        nameof(TaskState),
        nameof(TotalFiles),
        nameof(Action),
        nameof(Size)
    })]
    public sealed class LocalizedBackupEvent : LocalizedKisEvent<BackupEvent>
    {
        // A null task name becomes an empty string.
        public string TaskName => SourceEvent.TaskName ?? string.Empty;

        public string Path => GetFolderPath();

        public string FileName => GetFileName();

        public string Size => GetSize();

        public string Error => GetErrorCode();

        public string ErrorReason => GetErrorReason();

        public string Result => GetTaskResult();

        public string TaskState => GetTaskState();

        public string Action => GetTaskAction();

        public string TotalFiles => GetTotalFiles();

        [Ignored]
        public string Component => LocalizeTaskId(SourceEvent.TaskId);

        [Ignored]
        public string ObjectType => LocalizeEnum(ReportLocFiles.DetailedReportsBackupFile, "BackupObjectTypeEnum_", SourceEvent.ObjectType);

        [Ignored]
        public int SessionId => SourceEvent.SessionId;

        protected override IEnumerable<string> GetDescriptionInternal()
        {
            // Each notification kind lists the properties it shows. Count-changed events add
            // result and error fields but no object type, scan results carry no path or size, and
            // unlisted kinds fall back to Name and Component.
            switch (SourceEvent.KisEventId)
            {
                case Notifications.KisNotifications.BackupRestorationStart:
                case Notifications.KisNotifications.BackupRestorationFinish:
                    return new[] { "Name",
                                   "Component",
                                   "ObjectType",
                                   "Action",
                                   "Path",
                                   "FileName",
                                   "Size" };
                case Notifications.KisNotifications.BackupEventsCountChanged:
                    return new[] { "Name",
                                   "Component",
                                   "Path",
                                   "FileName",
                                   "Size",
                                   "Result",
                                   "Error",
                                   "ErrorReason"};
                case Notifications.KisNotifications.BackupScanResult:
                    return new[] { "Name",
                                   "Component",
                                   "Result",
                                   "Error",
                                   "ErrorReason"};
                case Notifications.KisNotifications.BackupCreationStart:
                case Notifications.KisNotifications.BackupCreationFinish:
                case Notifications.KisNotifications.BackupRestorationFinished:
                    return new[] { "Name",
                                   "Component",
                                   "ObjectType",
                                   "Path",
                                   "FileName",
                                   "Size",
                                   "Error",
                                   "ErrorReason" };
                default:
                    return new[] {
                        "Name",
                        "Component"
                    };
            }
        }

        private string GetFolderPath()
        {
            // Count-changed events and blank paths show no folder. The long-path prefix is removed
            // before splitting, so the directory comes from the plain path.
            if (SourceEvent.KisEventId == Notifications.KisNotifications.BackupEventsCountChanged
                || String.IsNullOrWhiteSpace(SourceEvent.BackupPath))
            {
                return String.Empty;
            }

            var objectName = LongPath.RemoveLongPathPrefix(SourceEvent.BackupPath);

            // For a file object, the parent folder is returned, so C:\B\f.txt gives C:\B. Any
            // other object type keeps the whole path as the folder.
            return SourceEvent.ObjectType == BackupObjectTypeEnum.File
                ? System.IO.Path.GetDirectoryName(objectName)
                : objectName;
        }

        private string GetFileName()
        {
            // Uses the same conditions as GetFolderPath and adds the file-object check. The name
            // is taken from BackupPath as stored, without removing the long-path prefix, and
            // non-file objects show no file name.
            return SourceEvent.KisEventId != Notifications.KisNotifications.BackupEventsCountChanged
                    && !String.IsNullOrWhiteSpace(SourceEvent.BackupPath)
                    && SourceEvent.ObjectType == BackupObjectTypeEnum.File
                        ? System.IO.Path.GetFileName(SourceEvent.BackupPath)
                        : String.Empty;
        }

        private string GetSize()
        {
            // Count-changed events show no size; all other events format Size through
            // SizeConverter.
            return SourceEvent.KisEventId == Notifications.KisNotifications.BackupEventsCountChanged
                ? String.Empty
                : SizeConverter(SourceEvent.Size);
        }

        private string GetErrorReason()
        {
            return LocalizeEnum(ReportLocFiles.DetailedReportsBackupFile, "BackupErrorReason_", SourceEvent.ErrorReason);
        }

        private string GetErrorCode()
        {
            // The error code is shown as its plain ToString text, without localization.
            return SourceEvent.ErrorCode.ToString();
        }

        private string GetTaskResult()
        {
            // Only count-changed and scan-result events show a result, looked up under
            // "BackupTask_Result_" followed by the Result value.
            return SourceEvent.KisEventId == Notifications.KisNotifications.BackupEventsCountChanged
                   || SourceEvent.KisEventId == Notifications.KisNotifications.BackupScanResult
                ? LocalizedResourcesProvider.GetResourceString("BackupTask_Result_" + SourceEvent.Result, "DetailedReportsBackup", false)
                : String.Empty;
        }

        private string GetTotalFiles()
        {
            return SourceEvent.KisEventId == Notifications.KisNotifications.BackupEventsCountChanged
                ? SourceEvent.TotalFiles.ToString()
                : String.Empty;
        }

        private string GetTaskState()
        {
            // The key joins TaskType and TaskState with no separator, so type T and state S give
            // "TS". A null state gives an empty cell.
            return SourceEvent.TaskState != null
                ? LocalizedResourcesProvider.GetResourceString(SourceEvent.TaskType + SourceEvent.TaskState.ToString(), "DetailedReportsBackup", false)
                : String.Empty;
        }

        private string GetTaskAction()
        {
            string? result;

            // Only the two restoration notifications produce an action. The stored Action value is
            // read as BackupActionEnum for restoration start and as RestoreActionEnum for
            // restoration finish.
            switch (SourceEvent.KisEventId)
            {
                case Notifications.KisNotifications.BackupRestorationStart:
                {
                    // A null action becomes a null enum, which matches no case and gives an empty
                    // cell.
                    var actionEnum = SourceEvent.Action != null
                        ? (BackupActionEnum?)SourceEvent.Action
                        : null;

                    switch (actionEnum)
                    {
                        // Copied and Deleted use their own enum names as keys, while every skipped
                        // variant shares the single "BackupSkipped" key.
                        case BackupActionEnum.Copied:
                        case BackupActionEnum.Deleted:
                            result = actionEnum.ToString();
                            break;
                        case BackupActionEnum.Skipped:
                        case BackupActionEnum.SkippedAsEqual:
                        case BackupActionEnum.SkippedAsNotModified:
                        case BackupActionEnum.SkippedByException:
                            result = "BackupSkipped";
                            break;
                        default:
                            return String.Empty;
                    }
                    break;
                }
                case Notifications.KisNotifications.BackupRestorationFinish:
                {
                    if (SourceEvent.Action == null)
                    {
                        return String.Empty;
                    }

                    // The stored value is cast to RestoreActionEnum, and its enum name becomes the
                    // resource key.
                    result = ((RestoreActionEnum)SourceEvent.Action).ToString();
                    break;
                }
                default:
                    return String.Empty;
            }

            // Reached only after one of the branches above has set result, so the lookup always
            // has a key.
            return LocalizedResourcesProvider.GetResourceString(result, "DetailedReportsBackup", false);
        }
    }
}
