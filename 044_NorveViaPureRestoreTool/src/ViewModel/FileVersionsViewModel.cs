/*
 * Adds a cancel command, which goes back through the injected navigation service, to the shared
 * file-versions screen. Everything else comes from BaseFileVersionsViewModel, which receives the
 * launcher, storage manager and restore task manager.
 */
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Backup;

using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public sealed class FileVersionsViewModel : BaseFileVersionsViewModel
    {
        public FileVersionsViewModel(IBackupViewLauncher viewLauncher, IStorageManager storageManager, RestoreTaskManager restoreTaskManager, INavigationService navigationService)
            : base(viewLauncher, storageManager, restoreTaskManager)
        {
            Guard.ArgumentIsNotNull(navigationService);

            CancelCommand = new DelegateCommand(() => navigationService.GoBack());
        }

        public ICommand CancelCommand { get; }
    }
}
