/*
 * Drives the page where the user picks files for a new vault, sending picks from a browse dialog
 * or a drop to the shared VaultCreationSession and showing its file list. A single flag,
 * _isAsyncOperationExecuting, gates every command. It is set when an add starts on a background
 * task and cleared by UpdateFileItemsComplate on the UI thread, which then re-queries each
 * command's CanExecute. IsBusy is raised only when an add takes longer than 100 ms, so quick adds
 * never show a busy state. Moving to the next page asks for confirmation first when the chosen
 * content totals zero bytes.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.UI.Core;
using RelayCommand = NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.Kis.UI.Encryption.Common.Common;
using NorveVia.UI.Common.FileSystem;

namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public sealed class DropPanelPageViewModel : BaseViewModel
    {
        private readonly VaultCreationSession _vaultCreationSession;
        /// <summary>
        /// Volatile because IsBusy is written both from the background task in AddFilesToVaultAsync
        /// and on the UI thread in UpdateFileItemsComplate.
        /// </summary>
        private volatile bool _isBusy = false;
        /// <summary>
        /// This flag is true from the start of an add until UpdateFileItemsComplate runs. While it
        /// is true, every command's CanExecute returns false and the handlers return early, so a
        /// second add or a remove cannot overlap a running add.
        /// </summary>
        private bool _isAsyncOperationExecuting = false;

        public DropPanelPageViewModel(VaultCreationSession vaultCreationSession)
        {
            Guard.ArgumentIsNotNull(vaultCreationSession, nameof(vaultCreationSession));

            _vaultCreationSession = vaultCreationSession;

            // The browse interaction hands back one path, which is wrapped in a one-element array
            // so it takes the same route as a drop.
            AddFilesToVaultCommand =
                new RelayCommand.RelayCommand(
                    () =>
                        FileRequestInteraction.Raise(
                            resultPath => AddFilesToVaultAsync(new[] { resultPath })),
                    () => _isAsyncOperationExecuting == false);
            RemoveSelectedItem =
                new RelayCommand.RelayCommand<FileInfoItem>(
                    RemoveFileFromVault, fii => _isAsyncOperationExecuting == false);
            DropFilesHandler = new RelayCommand.RelayCommand<string[]>(AddFilesToVaultAsync, f => _isAsyncOperationExecuting == false);
            NavigateToNextPage =
                new RelayCommand.RelayCommand(
                    () =>
                        {
                            // The flag is checked here as well as in CanExecute, so a call that
                            // skips CanExecute does nothing while an add is running.
                            if (!_isAsyncOperationExecuting)
                            {
                                // Zero bytes of content is allowed but needs confirmation. The
                                // move is passed as the callback of the confirmation request
                                // instead of being done here.
                                if (_vaultCreationSession.VaultData.ContentSizeInBytes == 0)
                                {
                                    EmptyVaultConfirmationRequest.Raise(() =>
                                                                            {
                                                                                _vaultCreationSession
                                                                                    .MoveToSettingParameters();
                                                                            });
                                }
                                else
                                {
                                    _vaultCreationSession.MoveToSettingParameters();
                                }
                            }
                        }, 
                        () => _isAsyncOperationExecuting == false);
        }

        /// <summary>
        /// Interaction object that interacts with the broker of explorer windows to request 
        /// a file to add in the vault
        /// </summary>
        public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        public ConfirmationRequest EmptyVaultConfirmationRequest { get; } = new ConfirmationRequest();

        /// <summary>
        /// Gets the command that move ViewModel to the next page
        /// </summary>
        public ICommand NavigateToNextPage { get; private set; }

        /// <summary>
        /// Gets the command that adding files in vault
        /// </summary>
        public ICommand AddFilesToVaultCommand { get; private set; }

        /// <summary>
        /// Gets the command that adding files in vault using drag n' drop
        /// </summary>
        public ICommand DropFilesHandler { get; private set; }

        /// <summary>
        /// Gets the command that removing selected file from page
        /// </summary>
        public ICommand RemoveSelectedItem { get; private set; }

        /// <summary>
        /// Returns the session's own collection, so the view sees the session's adds and removes
        /// directly.
        /// </summary>
        public ObservableCollection<FileInfoItem> FileItems
        {
            get
            {
                return _vaultCreationSession.VaultData.FileItems;
            }
        }

        /// <summary>
        /// This property has no change notification of its own. UpdateFileItemsComplate raises it
        /// after each add or remove.
        /// </summary>
        public bool IsFileListEmpty
        {
            get
            {
                return _vaultCreationSession.VaultData.IsVaultEmpty;
            }
        }

        /// <summary>
        /// Gets a value indicating whether ViewModel is busy of some actions or not
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            private set
            {
                // Notifies only on a real change, so repeated false assignments raise nothing.
                if (value != _isBusy)
                {
                    _isBusy = value;
                    RaisePropertyChanged(nameof(IsBusy));
                }
            }
        }

        /// <summary>
        /// Returns at once. The add runs on a task from Task.Factory.StartNew, and completion is
        /// signalled only through UpdateFileItemsComplate. The call is ignored while another add is
        /// in progress.
        /// </summary>
        private void AddFilesToVaultAsync(string[] files)
        {
            if (!_isAsyncOperationExecuting)
            {
                _isAsyncOperationExecuting = true;
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    try
                    {
                        var task = _vaultCreationSession.AddFilesAsync(files);

                        // Example: an add that finishes in 40 ms never sets IsBusy. One that takes
                        // 2 s sets it after 100 ms and refreshes the commands on the UI thread so
                        // they show as disabled.
                        if (!task.Wait(100))
                        {
                            this.IsBusy = true;
                            Executers.InUiSync(RaiseCommandsCanExecuteChanged);
                        }

                        // Blocks the task's thread until the add ends. A faulted add rethrows
                        // here, but the finally block still runs.
                        task.Wait();
                    }
                    finally
                    {
                        // Runs on the UI thread even when the add fails, so the flag is always
                        // cleared and the commands are enabled again.
                        Executers.InUiSync(UpdateFileItemsComplate);
                    }
                });
            }
        }

        /// <summary>
        /// Removal runs synchronously in the command handler and then refreshes state the same way
        /// a finished add does.
        /// </summary>
        private void RemoveFileFromVault(FileInfoItem fileItem)
        {
            if (!_isAsyncOperationExecuting)
            {
                _vaultCreationSession.RemoveFile(fileItem);
                UpdateFileItemsComplate();
            }
        }

        /// <summary>
        /// Raises property and CanExecute notifications, so it is marshalled to the UI thread on
        /// the add path and called directly from the remove command.
        /// </summary>
        private void UpdateFileItemsComplate()
        {
            this.IsBusy = false;
            _isAsyncOperationExecuting = false;

            RaisePropertyChanged(nameof(IsFileListEmpty));
            RaiseCommandsCanExecuteChanged();
        }

        /// <summary>
        /// Every command's CanExecute reads _isAsyncOperationExecuting, so all of them are
        /// re-queried.
        /// </summary>
        private void RaiseCommandsCanExecuteChanged()
        {
            // The commands are typed as ICommand, so OfType keeps only those that expose
            // RaiseCanExecuteChanged.
            foreach (var command in new[] { AddFilesToVaultCommand, RemoveSelectedItem, DropFilesHandler, NavigateToNextPage }.OfType<RelayCommand.RelayCommandBase>())
            {
                command.RaiseCanExecuteChanged();
            }
        }
    }
}
