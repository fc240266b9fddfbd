/*
 * A dialog-hosted variant of the vault-created report. Going back to the list, retrying and
 * ActiveModeChanged all set ShouldCloseWindowFlag so the hosting window closes. Close only
 * finishes the session when creation ended Done, and retry is passed to the base only in the Error
 * state. Dispose removes the ActiveModeChanged subscription added in the constructor, once.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;
using NorveVia.UI.Common.FileSystem.Services;

namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public sealed class VaultCreatedReportDialogViewModel : VaultCreatedReportPageViewModel, IDisposable
    {
        private bool _shouldCloseWindowFlag;
        private bool _isDisposed;

        public VaultCreatedReportDialogViewModel(VaultCreationSession vaultCreationSession, IEncryptionViewLauncher viewLauncher, ILongPathDriveService longPathDriveService) 
            : base(vaultCreationSession, viewLauncher, longPathDriveService)
        {
            this.CloseCommand = new DelegateCommand(this.Close);

            VaultSession.ActiveModeChanged += this.OnActiveModeChanged;
        }

        public ICommand CloseCommand { get; private set; }

        /// <summary>
        /// True when the originals remain on disk, either because deletion failed or because the
        /// user chose to keep them.
        /// </summary>
        public bool IsOriginFilesProtected
        {
            get
            {
                return VaultSession.VaultData.FileSourcesState == Common.FileRemoveResults.DeleteError
                    || VaultSession.VaultData.FileSourcesState == Common.FileRemoveResults.DoNotDeletedByUserDecision;
            }
        }

        public bool ShouldCloseWindowFlag
        {
            get
            {
                return _shouldCloseWindowFlag;
            }
            private set
            {
                _shouldCloseWindowFlag = value;
                RaisePropertyChanged(nameof(ShouldCloseWindowFlag));
            }
        }

        public void Dispose()
        {
            if (!_isDisposed)
            {
                VaultSession.ActiveModeChanged -= OnActiveModeChanged;
                _isDisposed = true;
            }
        }

        protected override void BackToVaultList()
        {
            // The flag is set first; the base then finishes the session and opens the encryption
            // view.
            ShouldCloseWindowFlag = true;
            base.BackToVaultList();
        }

        protected override void RetryCreateVault()
        {
            ShouldCloseWindowFlag = true;
            
            // Only the Error state retries. In any other state the window closes without
            // recreating the vault.
            if (VaultSession.CreationState == VaultCreationState.Error)
            {
                base.RetryCreateVault();
            }
        }

        private void OnActiveModeChanged(object sender, EventArgs e)
        {
            ShouldCloseWindowFlag = true;
        }

        /// <summary>
        /// Does not set the close flag itself, and does nothing in any state other than Done.
        /// </summary>
        private void Close()
        {
            if (VaultSession.CreationState == VaultCreationState.Done)
            {
                VaultSession.FinishVaultCreationSession();
            }
        }
    }
}
