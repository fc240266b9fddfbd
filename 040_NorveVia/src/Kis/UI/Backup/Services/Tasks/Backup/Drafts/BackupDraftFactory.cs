// ReSharper disable RedundantUsingDirective
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services.DiskScanner;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
// ReSharper restore RedundantUsingDirective

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts
{
    /// <summary>
    /// Creates a backup draft.
    /// </summary>
    public sealed class BackupDraftFactory
    {
        private readonly ComponentTracer _tracer;

        private readonly Func<DataSetForBackup> _dataSetForBackupFunc;
        private readonly Func<StorageFactory> _storageFactory;
        private readonly BackupTaskNameGenerator _backupTaskNameGenerator;
        private readonly IPasswordCrypt _passwordCrypt;

        public BackupDraftFactory(
            Func<DataSetForBackup> dataSetForBackupFunc,
            Func<StorageFactory> storageFactory,
            BackupTaskNameGenerator backupTaskNameGenerator,
            IPasswordCrypt passwordCrypt )
        {
            _tracer = ComponentTracer.Get( "Backup", this, false );
            _dataSetForBackupFunc = dataSetForBackupFunc
                .EnsureArgumentIsNotNull();
            _storageFactory = storageFactory
                .EnsureArgumentIsNotNull();
            _backupTaskNameGenerator = backupTaskNameGenerator
                .EnsureArgumentIsNotNull();
            _passwordCrypt = passwordCrypt
                .EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// Create <see cref="DraftBackupTask"/> from a wizard data.
        /// </summary>
        /// <param name="wizardData">A wizard data.</param>
        /// <param name="currentStep">A the current step number.</param>
        public DraftBackupTask FromWizardData( BackupTaskWizardData wizardData, int currentStep )
        {
            // Copies the wizard's current state into a new draft record; nothing here is
            // persisted, and the caller receives the filled object.
            _tracer.TraceInformation( "Creating draft by a wizard data" );

            // The data set's totals are computed once, and only their file count and total size go
            // into the draft's summary.
            FilesData filesData = wizardData.DataSet.GetTotalData();

            // When no storage is chosen, the storage type falls back to Local, the name, folder
            // and id stay null, and history uses 3 versions and 10 days. The step number is kept
            // as text, so step 3 becomes "3". Schedule mode and day of week are stored as uint,
            // and the time of day is stored as ticks: 02:30 becomes 2.5 h × 36,000,000,000 =
            // 90,000,000,000. A null data password stays null; any other value goes through
            // _passwordCrypt before it is stored.
            var draftInfo = new DraftBackupTask
            {
                Info = new DraftBackupTaskInfo
                {
                    TaskName = wizardData.TaskName,
                    ProfileName = wizardData.ProfileName,
                    DraftId = wizardData.BackupId,
                    TaskOwnerSid = wizardData.TaskOwnerSid,
                    LastEditTime = DateTime.UtcNow,
                    TotalFilesCount = filesData.FilesCount,
                    TotalFilesSize = filesData.TotalFilesSize,
                    StorageType = wizardData.Storage?.Type ?? StorageType.Local,
                    StorageName = wizardData.Storage?.Name,
                    StorageRootFolder = wizardData.Storage?.Location,
                    StorageId = wizardData.Storage?.StorageId,
                    StepId = currentStep.ToString(),
                    ScheduleMode = ( uint ) wizardData.BackupTaskSchedule.BackupScheduleMode
                },
                StorageUsername = wizardData.Storage?.AccessSettings.Username,
                UseSystemFiles = wizardData.DataSet.UseSystemFiles,
                UseHiddenFiles = wizardData.DataSet.UseHiddenFiles,
                TaskAutoRunEnable = wizardData.TaskRunAs.enable,
                UserAccount = wizardData.TaskRunAs.account,
                UserPassword = wizardData.TaskRunAs.password,
                DayOfWeek = ( uint ) wizardData.BackupTaskSchedule.DayOfWeek,
                TimeOfDay = wizardData.BackupTaskSchedule.TimeOfDay.Ticks,
                RunIfSkipped = wizardData.BackupTaskSchedule.RunIfSkipped,
                AutoRunOnStorageConnection = wizardData.AutoRunOnStorageConnection,
                CopyRestoreUtility = wizardData.CopyRestoreUtility,
                HistoryDepth = wizardData.Storage?.BackupSettings.HistoryDepth ?? 3,
                HistoryDays = wizardData.Storage?.BackupSettings.HistoryDays ?? 10,
                BackupPassword = wizardData.DataPassword == null
                    ? null
                    : _passwordCrypt.EncryptString( wizardData.DataPassword )
            };

            // The storage password is copied into the draft's existing collection with AddRange.
            // This check keeps a draft with no storage from dereferencing a null Storage, and in
            // that case the collection is left as the draft created it.
            if ( wizardData.Storage != null )
            {
                draftInfo.StoragePassword.AddRange( wizardData.Storage.AccessSettings.Password );
            }

            // Category values are cast to uint one by one and appended, keeping the order of
            // SelectedCategories.
            wizardData.DataSet
                .SelectedCategories
                .ForEach( category => draftInfo.SelectedCategories.Add( ( uint ) category ) );

            // Selected folders and every excluded file reported by the data set are appended to
            // the draft's own collections, not assigned, so the draft never shares the data set's
            // lists.
            wizardData.DataSet.SelectedFolders.ForEach( draftInfo.SelectedFolders.Add );
            wizardData.DataSet.GetAllExcludedFiles().ForEach( draftInfo.ExcludedFiles.Add );

            // The caller owns the returned draft; this factory keeps no reference to it.
            return draftInfo;
        }
    }
}
