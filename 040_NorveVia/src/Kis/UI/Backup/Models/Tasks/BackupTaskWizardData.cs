/*
 * Holds the state a backup-task wizard works on: fixed inputs (profile, backup id, owner SID, data
 * set, schedule) plus settings the wizard may change, such as storage, passwords and flags. One of
 * three factories builds it, sets TaskMode to Edit, Create or Draft, and seeds WindowsPassword and
 * the draft-only fields to match. All three go through one private constructor that rejects null
 * inputs. TaskName and StorageName return derived values until they are set explicitly. ToString
 * renders a multi-line log summary, and Save returns an opaque snapshot that compares equal to
 * another snapshot when the tracked settings match.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Security;
using System.Text;
using NorveVia.Kis.UI.Backup.Models.Schedule;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Models.Tasks;

public sealed class BackupTaskWizardData
{
    public const int DefaultHistoryDays = 10;

    public const int DefaultNumberOfVersions = 3;

    /// <summary>
    /// Shared static instance; the Edit and Draft factories pass its Password as the initial
    /// WindowsPassword.
    /// </summary>
    public static DummyPassword DummyPassword { get; } = new();

    /// <summary>
    /// Builds the fallback task name from the data set; TaskName calls it on every read while no
    /// explicit name is stored.
    /// </summary>
    private readonly Func<DataSetForBackup, string> _getDefaultTaskNameFunc;

    /// <summary>
    /// Null means no explicit name, so TaskName falls back to the generated default.
    /// </summary>
    private string? _taskName;

    /// <summary>
    /// Explicit storage name; when null, StorageName reads the current Storage's Name instead.
    /// </summary>
    private string? _storageName;

    public bool ShouldRunTaskAfterWizardCompletion { get; set; } = true;

    /// <summary>
    /// Takes only the values every mode needs and guards each one; the factories set the remaining
    /// properties through object initializers after this runs.
    /// </summary>
    private BackupTaskWizardData(
        string profileName,
        string backupId,
        Func<DataSetForBackup, string> getDefaultTaskNameFunc,
        BackupTaskSchedule schedule,
        TaskRunAs taskRunAs,
        DataSetForBackup dataSet,
        string ownerSid,
        SecureString windowsPassword)
    {
        ProfileName = profileName.EnsureArgumentIsNotNull(nameof(profileName));
        BackupId = backupId.EnsureArgumentIsNotNull(nameof(backupId));
        _getDefaultTaskNameFunc = getDefaultTaskNameFunc.EnsureArgumentIsNotNull(nameof(getDefaultTaskNameFunc));
        DataSet = dataSet.EnsureArgumentIsNotNull(nameof(dataSet));
        TaskRunAs = taskRunAs.EnsureArgumentIsNotNull(nameof(taskRunAs));
        BackupTaskSchedule = schedule.EnsureArgumentIsNotNull(nameof(schedule));
        // Unlike the other checks, the owner SID must also not be empty or whitespace, so "" or "
        // " throws here.
        TaskOwnerSid = ownerSid.EnsureArgumentIsNotNullOrWhiteSpace(nameof(ownerSid));
        WindowsPassword = windowsPassword.EnsureArgumentIsNotNull(nameof(windowsPassword));
    }

    /// <summary>
    /// Edit mode. WindowsPassword starts as DummyPassword.Password when run-as is enabled and as an
    /// empty SecureString otherwise. existingTask is guarded in the initializer, while storage is
    /// taken as given.
    /// </summary>
    public static BackupTaskWizardData MakeExistingTask(
        string profileName,
        string backupId,
        Func<DataSetForBackup, string> getDefaultTaskNameFunc,
        BackupTaskSchedule schedule,
        TaskRunAs taskRunAs,
        DataSetForBackup dataSet,
        Storage storage,
        bool copyRestoreUtility,
        bool autoRunOnStorageConnection,
        string ownerSid,
        BackupTask existingTask)
    {
        return new BackupTaskWizardData(
            profileName,
            backupId,
            getDefaultTaskNameFunc,
            schedule,
            taskRunAs,
            dataSet,
            ownerSid,
            taskRunAs.enable ? DummyPassword.Password : new SecureString())
        {
            TaskMode = BackupTaskMode.Edit,
            Storage = storage,
            CopyRestoreUtility = copyRestoreUtility,
            AutoRunOnStorageConnection = autoRunOnStorageConnection,
            ExistingTask = existingTask.EnsureArgumentIsNotNull(nameof(existingTask)),
        };
    }

    /// <summary>
    /// Create mode, with an empty WindowsPassword and no ExistingTask, StorageName or DataPassword.
    /// </summary>
    public static BackupTaskWizardData MakeNewTask(
        string profileName,
        string backupId,
        Func<DataSetForBackup, string> getDefaultTaskNameFunc,
        BackupTaskSchedule schedule,
        TaskRunAs taskRunAs,
        DataSetForBackup dataSet,
        Storage storage,
        bool copyRestoreUtility,
        bool autoRunOnStorageConnection,
        string ownerSid)
    {
        return new BackupTaskWizardData(
            profileName,
            backupId,
            getDefaultTaskNameFunc,
            schedule,
            taskRunAs,
            dataSet,
            ownerSid,
            new SecureString())
        {
            TaskMode = BackupTaskMode.Create,
            Storage = storage,
            CopyRestoreUtility = copyRestoreUtility,
            AutoRunOnStorageConnection = autoRunOnStorageConnection,
        };
    }

    /// <summary>
    /// Draft mode always starts with DummyPassword.Password whatever taskRunAs says, and also takes
    /// an explicit storage name and data password. StorageWasCreated is true only for a non-null
    /// storage whose IsRealStorage() returns true.
    /// </summary>
    public static BackupTaskWizardData MakeDraft(
        string profileName,
        string backupId,
        Func<DataSetForBackup, string> getDefaultTaskNameFunc,
        BackupTaskSchedule schedule,
        TaskRunAs taskRunAs,
        DataSetForBackup dataSet,
        Storage storage,
        bool copyRestoreUtility,
        bool autoRunOnStorageConnection,
        string ownerSid,
        string storageName,
        SecureString dataPassword)
    {
        return new BackupTaskWizardData(
            profileName,
            backupId,
            getDefaultTaskNameFunc,
            schedule,
            taskRunAs,
            dataSet,
            ownerSid,
            DummyPassword.Password)
        {
            TaskMode = BackupTaskMode.Draft,
            Storage = storage,
            CopyRestoreUtility = copyRestoreUtility,
            AutoRunOnStorageConnection = autoRunOnStorageConnection,
            StorageName = storageName,
            DataPassword = dataPassword,
            StorageWasCreated = storage != null && storage.IsRealStorage(),
        };
    }

    public BackupTask? ExistingTask { get; init; }

    public BackupTaskMode TaskMode { get; init; }

    /// <summary>
    /// Draft counts as creation, so ToString labels a draft "New" just like Create.
    /// </summary>
    public bool IsCreateTaskMode => TaskMode.In(BackupTaskMode.Create, BackupTaskMode.Draft);

    public BackupTaskSchedule BackupTaskSchedule { get; }

    public DataSetForBackup DataSet { get; }

    public string ProfileName { get; }

    public string BackupId { get; }

    public string TaskOwnerSid { get; }

    public bool AutoRunOnStorageConnection { get; set; }

    public bool CopyRestoreUtility { get; set; }

    public SecureString? DataPassword { get; set; }

    public string TaskName
    {
        // Example: with _taskName null, every read calls the delegate on DataSet again, so the
        // default follows later changes to the data set.
        get => _taskName ?? _getDefaultTaskNameFunc(DataSet);
        set => _taskName = value;
    }

    public Storage? Storage { get; set; }

    public string? StorageName
    {
        // The explicit value wins. Otherwise the name is Storage?.Name, and it is null when both
        // are absent.
        get => _storageName ?? Storage?.Name;
        set => _storageName = value;
    }

    public TaskRunAs TaskRunAs { get; set; }

    public SecureString WindowsPassword { get; set; }

    public bool StorageWasCreated { get; set; }

    /// <summary>
    /// Builds five lines (task, data set, storage, schedule, settings), each a run of "Key=value. "
    /// pairs appended with AppendLine.
    /// </summary>
    public override string ToString()
    {
        var message = new StringBuilder();
        var taskStringBuilder = new StringBuilder();
        taskStringBuilder.Append($"Backup name={TaskName}. ");
        taskStringBuilder.Append($"Task name={TaskName}. ");
        taskStringBuilder.Append($"Profile={ProfileName}. ");
        taskStringBuilder.Append($"BackupId={BackupId}. ");
        taskStringBuilder.Append($"Owner={TaskOwnerSid}. ");
        message.AppendLine($"{(IsCreateTaskMode ? "New" : "Existed")} task. {taskStringBuilder}");

        var dataSetWizardStringBuilder = new StringBuilder();
        dataSetWizardStringBuilder.Append($"Categories={string.Join(",", DataSet.SelectedCategories.Select(x => x))}. ");
        dataSetWizardStringBuilder.Append($"Folders count={DataSet.SelectedFolders.Count()}. ");
        dataSetWizardStringBuilder.Append($"UseHiddenFiles={DataSet.UseHiddenFiles}. ");
        dataSetWizardStringBuilder.Append($"UseSystemFiles={DataSet.UseSystemFiles}. ");
        message.AppendLine($"DataSet. {dataSetWizardStringBuilder}");

        var backupSettingsStringBuilder = new StringBuilder();
        // Storage details are printed only when a storage is set; otherwise the line reads
        // "Storage. Is null.".
        if (Storage != null)
        {
            backupSettingsStringBuilder.Append($"StorageId={Storage.StorageId}. ");
            backupSettingsStringBuilder.Append($"State={Storage.State}. ");
            backupSettingsStringBuilder.Append($"Name={Storage.Name}. ");
            backupSettingsStringBuilder.Append($"Location={Storage.Location}. ");
            backupSettingsStringBuilder.Append($"Type={Storage.Type}. ");
            backupSettingsStringBuilder.Append($"StorageWasCreated: {StorageWasCreated}. ");
            backupSettingsStringBuilder.Append($"HistoryDepth: {Storage.BackupSettings.HistoryDepth}. ");
            backupSettingsStringBuilder.Append($"HistoryDays: {Storage.BackupSettings.HistoryDays}. ");
            backupSettingsStringBuilder.Append($"EncryptionType: {Storage.BackupSettings.EncryptionType}. ");
        }
        else
        {
            backupSettingsStringBuilder.Append("Is null.");
        }

        message.AppendLine($"Storage. {backupSettingsStringBuilder}");

        var scheduleBuilder = new StringBuilder();
        scheduleBuilder.Append($"Mode={BackupTaskSchedule.BackupScheduleMode}. ");
        scheduleBuilder.Append($"DayOfMonth={BackupTaskSchedule.DayOfMonth}. ");
        scheduleBuilder.Append($"DayOfWeek={BackupTaskSchedule.DayOfWeek}. ");
        scheduleBuilder.Append($"DateTime={BackupTaskSchedule.DateTime}. ");
        scheduleBuilder.Append($"TimeOfDay={BackupTaskSchedule.TimeOfDay}. ");
        scheduleBuilder.Append($"RunIfSkipped={BackupTaskSchedule.RunIfSkipped}. ");
        scheduleBuilder.Append($"QueueIfOtherOdsTaskRunning={BackupTaskSchedule.QueueIfOtherOdsTaskRunning}. ");
        scheduleBuilder.Append($"RunEvenIfComputerIsLockedOrSplashScreenIsShown={BackupTaskSchedule.RunEvenIfComputerIsLockedOrSplashScreenIsShown}. ");
        scheduleBuilder.Append($"DaysCount={BackupTaskSchedule.DaysCount}. ");
        scheduleBuilder.Append($"HoursCount={BackupTaskSchedule.HoursCount}. ");
        scheduleBuilder.Append($"StartDelay={BackupTaskSchedule.StartDelay}. ");
        scheduleBuilder.Append($"PragueTaskScheduleMode={BackupTaskSchedule.PragueTaskScheduleMode}. ");
        // Only the run-as password's length is written, never its characters.
        scheduleBuilder.Append($"Credentials. Enabled={TaskRunAs.enable}, login={TaskRunAs.account}, password length={TaskRunAs.password.Length}. ");
        message.AppendLine($"Schedule. {scheduleBuilder}");

        var settingBuilder = new StringBuilder();
        settingBuilder.Append($"AutoRun={AutoRunOnStorageConnection}. ");
        settingBuilder.Append($"CopyRestoreUtility={CopyRestoreUtility}. ");
        settingBuilder.Append($"ShouldRunTaskAfterWizardCompletion={ShouldRunTaskAfterWizardCompletion}. ");
        // When DataPassword is null, the null-conditional Length is interpolated as an empty
        // string after "Password length=".
        settingBuilder.Append($"Password {(DataPassword == null ? "not" : string.Empty)} set. Password length={DataPassword?.Length}. ");
        message.AppendLine($"Setting. {settingBuilder}");

        return message.ToString();
    }

    /// <summary>
    /// Captures the current settings as a BackupTaskWizardDataMemento, boxed as object. The
    /// data-set collections are copied into new sorted immutable sets, so selection order and
    /// duplicates do not affect comparison, and later edits to DataSet do not change the snapshot.
    /// A null Storage gives null storage fields. The run-as account and password are recorded only
    /// when run-as is enabled.
    /// </summary>
    public object Save() => new BackupTaskWizardDataMemento(
		AutoRunOnStorageConnection,
		CopyRestoreUtility,
		DataPassword,
		TaskName,
		BackupTaskSchedule.BackupScheduleMode,
		BackupTaskSchedule.DayOfWeek,
		BackupTaskSchedule.TimeOfDay,
		BackupTaskSchedule.RunIfSkipped,
		DataSet.SelectedCategories.ToImmutableSortedSet(),
		DataSet.SelectedFolders.ToImmutableSortedSet(),
		DataSet.GetAllExcludedFiles().ToImmutableSortedSet(),
		DataSet.UseHiddenFiles,
		DataSet.UseSystemFiles,
		Storage?.StorageId,
		Storage?.BackupSettings.HistoryDays,
		Storage?.BackupSettings.HistoryDepth,
		TaskRunAs.enable ? TaskRunAs.account : null,
		TaskRunAs.enable ? TaskRunAs.password : null
	);

    /// <summary>
    /// Acts only when the stored name is null or whitespace. Example: _taskName "  " with
    /// oldTaskName "Docs" becomes "Docs"; with oldTaskName "" or null it becomes null, so TaskName
    /// falls back to the generated default.
    /// </summary>
    public void RestoreDefaultTaskNameIfWhiteSpace(string? oldTaskName)
    {
        if (string.IsNullOrWhiteSpace(_taskName))
        {
            _taskName = string.IsNullOrWhiteSpace(oldTaskName) ? null : oldTaskName;
        }
    }

    /// <summary>
    /// This is the opaque value returned by Save. Two snapshots compare field by field, the three
    /// sets by their contents (an ImmutableSortedSet's own Equals compares references).
    /// </summary>
    private readonly record struct BackupTaskWizardDataMemento(
        bool AutoRunOnStorageConnection,
        bool CopyRestoreUtility,
        SecureString? DataPassword,
        string TaskName,
        BackupScheduleMode ScheduleMode,
        DayOfWeek DayOfWeek,
        TimeSpan TimeOfDay,
        bool RunIfSkipped,
        ImmutableSortedSet<BackupFileCategory> SelectedCategories,
        ImmutableSortedSet<string> SelectedFolders,
        ImmutableSortedSet<string> ExcludedFiles,
        bool UseHiddenFiles,
        bool UseSystemFiles,
        string? StorageId,
        int? HistoryDepth,
        int? HistoryDays,
        string? TaskRunAsUsername,
        string? TaskRunAsPassword)
    {
        /// <summary>
        /// The scalar fields are compared as one tuple with ==, which compares strings by value and
        /// DataPassword, a SecureString, by reference. The three sets are then compared element by
        /// element in their sorted order.
        /// </summary>
        public bool Equals(BackupTaskWizardDataMemento other) =>
            (AutoRunOnStorageConnection, CopyRestoreUtility, DataPassword, TaskName, ScheduleMode, DayOfWeek, TimeOfDay, RunIfSkipped,
                UseHiddenFiles, UseSystemFiles, StorageId, HistoryDepth, HistoryDays, TaskRunAsUsername, TaskRunAsPassword)
            == (other.AutoRunOnStorageConnection, other.CopyRestoreUtility, other.DataPassword, other.TaskName, other.ScheduleMode,
                other.DayOfWeek, other.TimeOfDay, other.RunIfSkipped, other.UseHiddenFiles, other.UseSystemFiles, other.StorageId,
                other.HistoryDepth, other.HistoryDays, other.TaskRunAsUsername, other.TaskRunAsPassword)
            && SelectedCategories.SequenceEqual(other.SelectedCategories)
            && SelectedFolders.SequenceEqual(other.SelectedFolders)
            && ExcludedFiles.SequenceEqual(other.ExcludedFiles);

        /// <summary>
        /// Hashes a subset of the fields that Equals compares. Equal snapshots have equal TaskName,
        /// mode, StorageId and sequence-equal categories (hence the same Count), so they always get
        /// the same hash.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(TaskName, ScheduleMode, StorageId, SelectedCategories.Count);
    }
}
