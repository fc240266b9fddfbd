/*
 * Turns the backup wizard's collected data into a saved backup task. Apply creates the chosen
 * storage once per wizard run if it is still being created, and repoints an existing task to that
 * storage. It then hands off to SaveTaskSettings, which writes the schedule, run-as account and
 * file selection through the task's ApplySettings. AdditionalAction is passed in as a follow-up
 * callback: it marks the task's storage real, renames the backup when needed, and can start the
 * task. State shared across these steps lives in the wizard data flags and in locals captured by
 * the delegates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Kis.UI.Backup.Services.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Services.Schedule;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard;

public sealed class TaskSettingsApplier
{
    private readonly ComponentTracer _tracer;

    private readonly Func<StorageFactory> _storageFactory;

    private readonly Func<BackupTaskFactory> _backupTaskFactory;

    private readonly Func<BackupStorageProvider> _backupStorageProvider;

    private readonly IPasswordCrypt _passwordCrypt;

    private readonly IIdentityProvider _identityProvider;

    /// <summary>
    /// Only factory delegates are stored, so a new factory or provider instance is requested on
    /// each use.
    /// </summary>
    public TaskSettingsApplier(Func<StorageFactory> storageFactory, Func<BackupTaskFactory> backupTaskFactory, Func<BackupStorageProvider> backupStorageProvider, IPasswordCrypt passwordCrypt, IIdentityProvider identityProvider)
    {
        _tracer = ComponentTracer.Get("Backup", this, false);
        _storageFactory = Guard.EnsureArgumentIsNotNull(storageFactory, null, "storageFactory");
        _backupTaskFactory = Guard.EnsureArgumentIsNotNull(backupTaskFactory, null, "backupTaskFactory");
        _backupStorageProvider = Guard.EnsureArgumentIsNotNull(backupStorageProvider, null, "backupStorageProvider");
        _passwordCrypt = Guard.EnsureArgumentIsNotNull(passwordCrypt, null, "passwordCrypt");
        _identityProvider = Guard.EnsureArgumentIsNotNull(identityProvider, null, "identityProvider");
    }

    public BackupError Apply(BackupTaskWizardData wizardData, CancellationToken cancellationToken)
    {
        _tracer.TraceInformation("Applying backup task settings");
        Storage storage = wizardData.Storage;
        Guard.IsNotNull(storage, null, "storage");
        // Once the storage has been created in this wizard run, later calls skip both creation and
        // repointing and go straight to saving settings.
        if (!wizardData.StorageWasCreated)
        {
            if (storage.State == Models.Storages.State.Creating)
            {
                // A missing data password becomes an empty array; otherwise the password is
                // encrypted before it is passed to TryCreate.
                byte[] password = wizardData.DataPassword == null ? Array.Empty<byte>() : _passwordCrypt.EncryptBinary(wizardData.DataPassword);
                BackupError backupError = _storageFactory().TryCreate(storage, password);
                // A cancellation requested by this point replaces whatever TryCreate returned,
                // success included, so StorageWasCreated stays unset.
                backupError = (cancellationToken.IsCancellationRequested ? BackupError.OperationCancelled : backupError);
                // Any nonzero code returns before the created flag is set.
                if (backupError != 0)
                {
                    return backupError;
                }

                wizardData.StorageWasCreated = true;
            }

            // The existing task is moved to the chosen storage when it has none or its storage ID
            // differs; the comparison ignores case.
            if (wizardData.ExistingTask != null && (wizardData.ExistingTask.Storage == null || !wizardData.ExistingTask.Storage.StorageId.Equals(storage.StorageId, StringComparison.OrdinalIgnoreCase)))
            {
                wizardData.ExistingTask.ResetStorage(storage);
            }
        }

        return SaveTaskSettings(wizardData);
    }

    private BackupError SaveTaskSettings(BackupTaskWizardData wizardData)
    {
        bool isCreateNewTaskMode = wizardData.IsCreateTaskMode;
        Guard.IsNotNull(wizardData.Storage, null, "wizardData.Storage");
        // With no existing task, a new task is created on the wizard's storage.
        BackupTask backupTask = wizardData.ExistingTask ?? _backupTaskFactory().CreateBackupTask(wizardData.Storage);
        bool shouldRename = false;
        // The first delegate fills the profile and config. The second reads shouldRename when it
        // runs, so it only sees the value set by the first if it is invoked after it.
        BackupError backupError = backupTask.ApplySettings(delegate(Cfg cfg, FileSyncProfile settings)
        {
            cfg.schedule = wizardData.BackupTaskSchedule.GetTaskSchedule();
            _tracer.TraceInformation($"Prague backup schedule applied = {PragueTaskScheduleExtensions.FieldsToString(cfg.schedule)}");
            cfg.runas = wizardData.TaskRunAs;
            _tracer.TraceInformation($"Prague backup runas applied: Enabled={cfg.runas.enable}, login={cfg.runas.account}, password length={cfg.runas.password.Length}.");
            settings.AutoBackup = wizardData.AutoRunOnStorageConnection;
            settings.StorageGUID = wizardData.Storage.StorageId;
            settings.CopyRestoreUtility = wizardData.CopyRestoreUtility;
            settings.ProfileName = backupTask.ProfileName;
            settings.TaskOwner = wizardData.TaskOwnerSid;
            settings.Backup.ID = wizardData.BackupId;
            // The comparison is ordinal, so a case-only change such as "Docs" to "docs" also
            // counts as a rename.
            if (!settings.Backup.Name.Equals(wizardData.TaskName, StringComparison.Ordinal))
            {
                shouldRename = true;
                settings.Backup.Name = wizardData.TaskName;
            }

            // Categories, folders and excludes are cleared and refilled from the wizard's data
            // set, not merged with earlier values. Folder paths have alternate separators replaced
            // by the platform's directory separator.
            DataSetForBackup dataSet = wizardData.DataSet;
            ((ICollection<ulong>)settings.CategoriesSelected).Clear();
            ((ICollection<ulong>)settings.CategoriesSelected).AddRange(dataSet.SelectedCategories.Select((BackupFileCategory category) => (ulong)category.ToPredefinedBackupFileCategory()));
            ((ICollection<FolderMapping>)settings.FolderMapping).Clear();
            ((ICollection<FolderMapping>)settings.FolderMapping).AddRange(dataSet.SelectedFolders.Select((string path) => new FolderMapping
            {
                LocalFolder = path.Replace(System.IO.Path.AltDirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar),
                Enabled = true,
                Attr = 16u
            }));
            ((ICollection<ExcludedPath>)settings.Excludes).Clear();
            dataSet.GetAllExcludedFiles().ForEach(delegate(string file)
            {
                ((ICollection<ExcludedPath>)settings.Excludes).Add(new ExcludedPath
                {
                    Mask = file,
                    Attr = 128u
                });
            });
            settings.HiddenFiles = dataSet.UseHiddenFiles;
            settings.SystemFiles = dataSet.UseSystemFiles;
        }, delegate
        {
            AdditionalAction(wizardData, backupTask, isCreateNewTaskMode, shouldRename);
        });
        // A newly created task that will not be run is disposed here. When it will be run, it is
        // disposed after Start in StorageChangedActions instead.
        if (!wizardData.ShouldRunTaskAfterWizardCompletion && isCreateNewTaskMode)
        {
            backupTask.Dispose();
        }

        return backupError;
    }

    /// <summary>
    /// Updates the task's storage from the wizard data and, if requested, starts the task once a
    /// non-dummy storage is available.
    /// </summary>
    private void AdditionalAction(BackupTaskWizardData wizardData, BackupTask backupTask, bool isCreateNewTaskMode, bool shouldRename)
    {
        _tracer.TraceInformation("Execute additional action after settings application");
        Guard.IsNotNull(backupTask.Storage, null, "backupTask.Storage");
        Guard.IsNotNull(wizardData.Storage, null, "wizardData.Storage");
        backupTask.Storage.SetInfo(wizardData.Storage.Info, BackupError.Ok);
        backupTask.Storage.State = Models.Storages.State.Real;
        if (shouldRename)
        {
            _tracer.TraceInformation("Rename storage after settings application");
            // Only existing tasks rename the backup on the storage; a new task already got its
            // name through settings.Backup.Name.
            if (!isCreateNewTaskMode)
            {
                backupTask.Storage.RenameBackup(wizardData.BackupId, wizardData.TaskName);
            }
        }

        backupTask.Storage.ApplyStorageInfo();
        int isRunStart = 0;
        // The handler is declared before it is assigned so the lambda can refer to itself and
        // unsubscribe after starting.
        EventHandler<TasksStorageChangedArgs> storageChangedHandler = null;
        storageChangedHandler = delegate(object sender, TasksStorageChangedArgs args)
        {
            StorageChangedActions(args.NewStorage);
        };
        // The handler is subscribed before the direct attempt. If the current storage is a dummy,
        // the start waits for a StorageChanged event that carries a non-dummy storage.
        if (wizardData.ShouldRunTaskAfterWizardCompletion)
        {
            backupTask.StorageChanged += storageChangedHandler;
            StorageChangedActions(backupTask.Storage);
        }

        _tracer.TraceInformation($"Settings applied. \r\n {wizardData}");
        void StorageChangedActions(Storage storage)
        {
            _tracer.TraceInformation($"Trying to run a task. IsRunStart={isRunStart} StorageId={storage.StorageId}, Location={storage.Location}, Type={storage.Type}, State={storage.State}");
            if (storage.IsDummyStorage())
            {
                return;
            }
            // The first caller to flip isRunStart from 0 to 1 starts the task. A racing event and
            // direct call therefore start it only once.
            if (Interlocked.CompareExchange(ref isRunStart, 1, 0) == 0)
            {
                _tracer.TraceInformation($"Running a task. StorageId={storage.StorageId}, Location={storage.Location}, Type={storage.Type}, State={storage.State}");
                backupTask.Start();
                backupTask.StorageChanged -= storageChangedHandler;
                // In create mode the disposal at the end of SaveTaskSettings was skipped, so the
                // new task is disposed here after starting.
                if (isCreateNewTaskMode)
                {
                    backupTask.Dispose();
                }
            }
        }
    }
}
