/*
 * Lets the user choose, once vault creation has copied files, whether to delete the original files
 * or keep them. The session advances to done either way. Both commands share CanProceedToNextPage,
 * which stays false while deletion runs in the background, so neither command can start again
 * until it finishes. Subclasses override the two protected virtual actions and reach the session
 * through VaultSession.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.UI.Core;
using RelayCommand = NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public class FileCleanupPageViewModel : BaseViewModel
    {
        private readonly VaultCreationSession _vaultCreationSession;
        private bool _canProceedToNextPage = true;

        public FileCleanupPageViewModel(VaultCreationSession vaultCreationSession)
        {
            Guard.ArgumentIsNotNull(vaultCreationSession, nameof(vaultCreationSession));

            _vaultCreationSession = vaultCreationSession;
            RemoveSourceContentCommand = new RelayCommand.RelayCommand(RemoveSourceContent, () => CanProceedToNextPage);
            MoveToNextPageWithoutDeletingFilesCommand = new RelayCommand.RelayCommand(MoveToNextPageWithoutDeletingFiles, () => CanProceedToNextPage);
        }

        /// <summary>
        /// Lists only the session's successfully copied items, not every file the user picked.
        /// </summary>
        public ObservableCollection<FileInfoItem> FileItems
        {
            get
            {
                return _vaultCreationSession.VaultData.SuccessfullyCopiedFileItems;
            }
        }

        /// <summary>
        /// Gets the command that remove source content and goes to the "created vault" page.
        /// </summary>
        public ICommand RemoveSourceContentCommand { get; private set; }
        
        /// <summary>
        /// Gets the command that leaves source content and goes to the "created vault" page.
        /// </summary>
        public ICommand MoveToNextPageWithoutDeletingFilesCommand { get; private set; }

        public bool CanProceedToNextPage
        {
            get
            {
                return _canProceedToNextPage;
            }
            private set
            {
                _canProceedToNextPage = value;
                RaisePropertyChanged(nameof(CanProceedToNextPage));
            }
        }

        protected VaultCreationSession VaultSession => _vaultCreationSession;

        protected virtual void RemoveSourceContent()
        {
            // Disables both commands before deletion starts.
            CanProceedToNextPage = false;

            // RemoveFileSources runs on a pool thread. The continuation uses the synchronization
            // context captured at this call, so this method has to be called on the UI thread. The
            // continuation runs whether removal succeeds or faults, because neither continuation
            // options nor the task's result are checked.
            Task.Factory.StartNew(_vaultCreationSession.RemoveFileSources)
                .ContinueWith(task =>
                {
                    CanProceedToNextPage = true;
                    _vaultCreationSession.MoveToDone();
                }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }

        protected virtual void MoveToNextPageWithoutDeletingFiles()
        {
            // Records that the originals were kept by the user. The report pages read this value
            // to tell that the source files still exist.
            _vaultCreationSession.VaultData.FileSourcesState = Common.FileRemoveResults.DoNotDeletedByUserDecision;
            _vaultCreationSession.MoveToDone();
        }
    }
}
