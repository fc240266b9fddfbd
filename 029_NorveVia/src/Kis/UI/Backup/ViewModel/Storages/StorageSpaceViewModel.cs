/*
 * Shows how much of a storage's disk is taken by backups, by other data and by free space, and
 * offers a command to clear the storage. Activate subscribes to storage size and backup task
 * events and then reads the sizes. Deactivate removes the same handlers, so the two calls must be
 * paired. Size changes reload the values on the UI dispatcher, and task changes only re-evaluate
 * whether clearing is allowed.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{
    using System;
    using NorveVia.Kis.UI.Backup.Models.Storages;
    using NorveVia.Kis.UI.Backup.Services;
    using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
    using NorveVia.Kis.UI.Backup.ViewModel.Common;
    using NorveVia.UI.Framework.Extensions.Enumerables;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Common;
    using Log;

    public sealed class StorageSpaceViewModel : BaseViewModel, IActivationAware
    {
        private readonly Storage _storage;
        private readonly BackupTaskProvider _taskProvider;
        private ulong _requiredSpace;

        public StorageSpaceViewModel(Storage storage, BackupTaskProvider taskProvider, IBackupViewLauncher viewLauncher)
            : base("Backup")
        {
            Guard.ArgumentIsNotNull(viewLauncher);

            this._taskProvider = Guard.EnsureArgumentIsNotNull(taskProvider);
            this._storage = Guard.EnsureArgumentIsNotNull(storage);

            // Clearing is allowed only while no running backup task targets this storage, checked
            // each time CanExecute is queried.
            this.ClearStorageCommand = new BackupCommand(
                BackupAction.ClearStorage,
                new DelegateCommand(() => viewLauncher.ShowCleanupStorageDialog(storage), () =>
                    taskProvider.Filters.RunningTasks().None(_ => _.Storage.Equals(storage))));
        }

        public BackupCommand ClearStorageCommand { get; }

        public ulong StorageSpace { get; private set; }

        public ulong FreeSpace { get; private set; }

        public ulong TotalSpace { get; private set; }

        public ulong UsedSpace => this.TotalSpace - this.FreeSpace;

        public ulong RequiredSpace
        {
            get
            {
                return this._requiredSpace;
            }

            set
            {
                // RaiseAllPropertiesChanged is passed as the callback so derived values such as
                // NotEnoughSpace and MissingSpace are re-read, not just RequiredSpace.
                this.SetProperty(ref this._requiredSpace, value, this.RaiseAllPropertiesChanged);
            }
        }

        /// <summary>
        /// A TotalSpace of zero means the size has not been read yet or is unavailable. Space
        /// checks and the fractions below then report false or 0.
        /// </summary>
        public bool IsSizeKnown => this.TotalSpace != 0;

        public bool IsCleanupAvailable => this.StorageSpace != 0;

        public bool NotEnoughSpace => this.IsSizeKnown && this.RequiredSpace > this.FreeSpace;

        /// <summary>
        /// Example: RequiredSpace 50 and FreeSpace 30 give 20. The result is 0 when the size is
        /// unknown or the space suffices.
        /// </summary>
        public ulong MissingSpace => (ulong)(this.NotEnoughSpace ? this.RequiredSpace - this.FreeSpace : 0);

        public double StorageSpacePiece => this.TotalSpace == 0 ? 0 : (double)this.StorageSpace / this.TotalSpace;

        public double FreeSpacePiece => this.TotalSpace == 0 ? 0 : 1 - ((double)this.FreeSpace / this.TotalSpace);

        /// <summary>
        /// Example: TotalSpace 100, FreeSpace 30 and StorageSpace 20 give UsedSpace 70 and a used
        /// piece of 0.5. The storage piece is 0.2, and the free piece is 0.7, which is the occupied
        /// share rather than the free share.
        /// </summary>
        public double UsedSpacePiece => this.TotalSpace == 0 ? 0 : ((double)this.UsedSpace - this.StorageSpace) / this.TotalSpace;

        public void Activate()
        {
            this._storage.SizeChanged += this.OnStorageSizeChanged;
            this._taskProvider.BackupTaskListChanged += this.OnBackupTaskListChanged;
            this._taskProvider.BackupTaskStateChanged += this.OnBackupTaskStateChanged;

            // Subscribing before reading means a size change that arrives during activation still
            // triggers another reload.
            this.InitSpaces();
        }

        public void Deactivate()
        {
            this._storage.SizeChanged -= this.OnStorageSizeChanged;
            this._taskProvider.BackupTaskListChanged -= this.OnBackupTaskListChanged;
            this._taskProvider.BackupTaskStateChanged -= this.OnBackupTaskStateChanged;
        }

        private void InitSpaces()
        {
            // The update is queued on the UI dispatcher, so the values change only after this
            // method returns.
            Executers.InUiAsync(
                () =>
                    {
                        this.StorageSpace = this._storage.StorageSpace;
                        this.FreeSpace = this._storage.FreeSpace;
                        this.TotalSpace = this._storage.TotalSpace;

                        // It might be a rare bug
                        // If FreeSpace drops down we get StorageSpace overflow
                        // We better show an incomplete taskStoragesUsageBar
                        if (this.TotalSpace > 0 && this.StorageSpace + this.FreeSpace > this.TotalSpace)
                        {
                            this.TraceWarning($"Data in the database and the storage do not coincide");
                            this.StorageSpace = 0;
                        }
                        else
                        {
                            this.TraceInformation($"Storage size was changed. TotalSpace={this.TotalSpace}, FreeSpace={this.FreeSpace}, StorageSpace={this.StorageSpace}");
                        }

                        // A single notification for all properties covers every value derived from
                        // the three sizes.
                        this.RaiseAllPropertiesChanged();
                    },
                System.Windows.Threading.DispatcherPriority.Normal);
        }

        private void OnStorageSizeChanged(object sender, EventArgs args) => this.InitSpaces();

        private void OnBackupTaskListChanged(object sender, EventArgs e) => this.ClearStorageCommand.RaiseCanExecuteChanged();

        private void OnBackupTaskStateChanged(string obj) => this.ClearStorageCommand.RaiseCanExecuteChanged();

        /// <summary>
        /// Appends the storage to each message so log lines can be traced to a specific storage.
        /// </summary>
        private void TraceInformation(string message) => this.Tracer.TraceInformation(m => m($"{message}. [{this._storage}]"));

        private void TraceWarning(string message) => this.Tracer.TraceWarning(m => m($"{message}. [{this._storage}]"));
    }
}
