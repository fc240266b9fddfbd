/*
 * Tracks a backup destination's total and free space for data binding and derives the used
 * fraction and whether the size is known from them. The setters raise change notifications for the
 * derived properties so bound views update together. Subclasses assign the space values and may
 * override the start and stop refresh hooks, which do nothing here.
 */
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Wpf;
using NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask;
using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
using NorveVia.Platform.NativeInterop.Eka.Backup;
namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
    public abstract class BackupTargetViewModel : BaseViewModel
    {
        private ulong _totalSpace;
        private ulong _freeSpace;

        public ulong TotalSpace
        {
            get
            {
                return _totalSpace;
            }
            protected set
            {
                SetProperty(ref _totalSpace, value, () =>
                {
                    RaisePropertyChanged(nameof(UsedSpacePiece));
                    // Only the total decides whether the size is known, so the FreeSpace setter
                    // raises just UsedSpacePiece.
                    RaisePropertyChanged(nameof(IsSizeKnown));
                });
            }
        }
        public ulong FreeSpace
        {
            get
            {
                return _freeSpace;
            }
            protected set
            {
                SetProperty(ref _freeSpace, value, () => RaisePropertyChanged(nameof(UsedSpacePiece)));
            }
        }

        /// <summary>
        /// With 500 total and 200 free this gives 300 / 500 = 0.6; a zero total reports 1.0, as if
        /// full, and so avoids dividing by zero.
        /// </summary>
        public double UsedSpacePiece => TotalSpace != 0 ? (double)(TotalSpace - FreeSpace) / (double)TotalSpace : 1.0;

        public bool IsSizeKnown => TotalSpace != 0;

        public virtual void StartSpaceRefreshing()
        {
        }

        public virtual void StopSpaceRefreshing()
        {
        }

        public BackupTargetViewModel()
            : base("HardDriveMonitor")
        {
        }
    }
}
