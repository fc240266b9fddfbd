/*
 * Builds BackupTaskWizardData in three ways: from an existing task, for a brand-new task, or from
 * a saved draft. Each path asks the factory for a fresh DataSetForBackup, clears its selected
 * categories and refills it from the stored settings. The existing-task and draft paths work on
 * DeepCopyStruct results of the stored settings, schedule or run-as data. Missing values such as
 * the backup ID or the task owner are filled with a new GUID or the current user's SID.
 */
using System;
using System.Linq;
using System.Security;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Schedule;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Backup;

public sealed class BackupTaskWizardDataFactory
{
    private readonly ComponentTracer _tracer;
    private readonly Func<DataSetForBackup> _dataSetForBackupFunc;
    private readonly Func<StorageFactory> _storageFactory;
    private readonly BackupTaskNameGenerator _backupTaskNameGenerator;
    private readonly IIdentityProvider _identityProvider;

    public BackupTaskWizardDataFactory(
        Func<DataSetForBackup> dataSetForBackupFunc,
        Func<StorageFactory> storageFactory,
        BackupTaskNameGenerator backupTaskNameGenerator,
        IIdentityProvider identityProvider)
    {
        _tracer = ComponentTracer.Get("Backup", this, false);

        _dataSetForBackupFunc = dataSetForBackupFunc.EnsureArgumentIsNotNull();
        _storageFactory = storageFactory.EnsureArgumentIsNotNull();
        _backupTaskNameGenerator = backupTaskNameGenerator.EnsureArgumentIsNotNull();
        _identityProvider = identityProvider.EnsureArgumentIsNotNull();
    }

    public BackupTaskWizardData FromTask(BackupTask backupTask)
    {
        _tracer.TraceInformation($"Creating data for a wizard from an existing task");

        var settings = backupTask.Settings.DeepCopyStruct();
        var dataSet = _dataSetForBackupFunc();
        // Clearing first means only the categories stored in the task end up selected.
        dataSet.DeselectAllCategories();

        // Each stored category value goes through int to PredefinedBackupFileCategory, so the log
        // shows enum names rather than raw numbers.
        _tracer.TraceInformation($"Existing selected categories = {string.Join(',', settings.CategoriesSelected.Select(c => (PredefinedBackupFileCategory)(int)c))}");

        settings.FolderMapping.ForEach(item => dataSet.AddFolder(item.LocalFolder));
        // Task settings store categories as native values that must be mapped through
        // PredefinedBackupFileCategory. A draft's categories are instead cast through int straight
        // to BackupFileCategory.
        settings.CategoriesSelected.ForEach(item => dataSet.SelectCategory(((PredefinedBackupFileCategory)(int)item).ToBackupFileCategory()));
        dataSet.UseHiddenFiles = settings.HiddenFiles;
        dataSet.UseSystemFiles = settings.SystemFiles;
        settings.Excludes.ForEach(item => dataSet.ExcludeFile(item.Mask));

        // A null, empty or whitespace-only ID such as "  " gets a new GUID. Two calls on such a
        // task therefore produce different IDs.
        var backupId = string.IsNullOrWhiteSpace(settings.Backup.ID) ? Guid.NewGuid().ToString() : settings.Backup.ID;
        // Tasks saved without an owner are assigned to whoever opens the wizard.
        var taskOwner = settings.TaskOwner.IsNotNullOrWhiteSpace() ? settings.TaskOwner : _identityProvider.CurrentUserSid;

        _tracer.TraceInformation($"Backup ID when creating data for the wizard: {backupId}. Old backup ID: {settings.Backup.ID}");

        var data = BackupTaskWizardData.MakeExistingTask(
            backupTask.ProfileName,
            backupId,
            _backupTaskNameGenerator.GenerateBackupTaskName,
            backupTask.GetTaskSchedule().DeepCopyStruct(),
            backupTask.TaskRunAs ?? new TaskRunAs(),
            dataSet,
            backupTask.Storage,
            settings.CopyRestoreUtility,
            settings.AutoBackup,
            taskOwner,
            backupTask);

        // Carries the task's current name onto the data after it is built.
        data.TaskName = backupTask.TaskName;

        return data;
    }

    public BackupTaskWizardData FromNewTask()
    {
        _tracer.TraceInformation($"We started creating a new task");

        // New tasks use the native Backup profile name, a midnight schedule and no storage yet.
        // The restore utility is copied, auto-run on storage connection is off, and the current
        // user is the owner.
        return BackupTaskWizardData.MakeNewTask(
            ProfileNameConverter.NativeNameToString(ProfileName.Backup)!,
            backupId: Guid.NewGuid().ToString(),
            _backupTaskNameGenerator.GenerateBackupTaskName,
            new BackupTaskSchedule { TimeOfDay = TimeSpan.Zero },
            taskRunAs: new TaskRunAs(),
            _dataSetForBackupFunc(),
            storage: null,
            copyRestoreUtility: true,
            autoRunOnStorageConnection: false,
            _identityProvider.CurrentUserSid);
    }

    public BackupTaskWizardData FromDraft(BackupDraftTask draft)
    {
        _tracer.TraceInformation($"Creating backup task wizard data by draft");

        // The null-conditional makes this single check reject both a null draft and a draft
        // without settings.
        Guard.ArgumentIsNotNull(draft?.Settings);

        var dataSet = _dataSetForBackupFunc();
        dataSet.DeselectAllCategories();

        draft.Settings.DataSet.SelectedCategories.ForEach(category => dataSet.SelectCategory((BackupFileCategory)(int)category));
        draft.Settings.DataSet.Folders.ForEach(dataSet.AddFolder);
        draft.Settings.DataSet.ExcludedFiles.ForEach(dataSet.ExcludeFile);
        dataSet.UseHiddenFiles = draft.Settings.DataSet.UseHiddenFiles;
        dataSet.UseSystemFiles = draft.Settings.DataSet.UseSystemFiles;

        return BackupTaskWizardData.MakeDraft(
            draft.ProfileName,
            draft.DraftId,
            _ => draft.TaskName,
            draft.Settings.Schedule.DeepCopyStruct(),
            (TaskRunAs)draft.Settings.TaskRunAs.DeepCopyStruct(),
            dataSet,
            _storageFactory().FromDraft(draft),
            draft.Settings.CopyRestoreUtility,
            draft.Settings.AutoRunOnStorageConnection,
            draft.TaskOwnerSid,
            draft.StorageName,
            draft.Settings.DataPassword.ToSecureString());
    }
}
