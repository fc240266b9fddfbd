/*
 * A dialog-hosted variant of the file-cleanup page. Every action it handles sets
 * ShouldCloseWindowFlag so the hosting window can close. The delete or keep choice is passed to
 * the base page only while the session is still in CleaningFiles; in any other state it is traced
 * as an error and nothing else happens. The constructor subscribes to the session's
 * ActiveModeChanged, which also closes the dialog. Dispose removes that subscription and does
 * nothing on later calls.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public sealed class FileCleanupDialogViewModel : FileCleanupPageViewModel, IDisposable
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Encryption");

        private bool _shouldCloseWindowFlag;
        private readonly IEncryptionViewLauncher _viewLauncher;
        private bool _isDisposed = false;

        public FileCleanupDialogViewModel(VaultCreationSession vaultCreationSession, IEncryptionViewLauncher viewLauncher) 
            : base(vaultCreationSession)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            _viewLauncher = viewLauncher;
            VaultSession.ActiveModeChanged += OnActiveModeChanged;

            ShowEncryptionInMainWindowCommand = new DelegateCommand(ShowEncriptionInMainWindow);
        }

        /// <summary>
        /// Gets the command that closes the dialog and shows the encryption view in the main window.
        /// </summary>
        public ICommand ShowEncryptionInMainWindowCommand { get; private set; }

        public bool ShouldCloseWindowFlag
        {
            get
            {
                return _shouldCloseWindowFlag;
            }
            // Raises PropertyChanged on every assignment, including setting true when it is
            // already true.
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

        /// <summary>
        /// The flag is set before the state check, so the window is asked to close even when
        /// deletion is refused.
        /// </summary>
        protected override void RemoveSourceContent()
        {
            ShouldCloseWindowFlag = true;

            // Only CleaningFiles lets the base start removing sources; any other state deletes
            // nothing.
            if (VaultSession.CreationState == VaultCreationState.CleaningFiles)
            {
                base.RemoveSourceContent();
            }
            else
            {
                Tracer.TraceError($"FileCleanupDialogViewModel: VaultCreationState is wrong. It's { VaultSession.CreationState }, but it should be CleaningFiles");
            }
        }
        
        /// <summary>
        /// In any state other than CleaningFiles, the keep decision is neither recorded nor
        /// followed by MoveToDone.
        /// </summary>
        protected override void MoveToNextPageWithoutDeletingFiles()
        {
            ShouldCloseWindowFlag = true;

            if (VaultSession.CreationState == VaultCreationState.CleaningFiles)
            {
                base.MoveToNextPageWithoutDeletingFiles();
            }
            else
            {
                Tracer.TraceError($"FileCleanupDialogViewModel: VaultCreationState is wrong. It's { VaultSession.CreationState }, but it should be CleaningFiles");
            }
        }

        /// <summary>
        /// Closes the dialog and opens the encryption view with an empty purchase scenario, leaving
        /// the session's state untouched.
        /// </summary>
        private void ShowEncriptionInMainWindow()
        {
            ShouldCloseWindowFlag = true;
            _viewLauncher.ShowEncryption(EmptyPurchaseScenario.Instance);
        }

        /// <summary>
        /// Any mode change closes the dialog; the event arguments are not inspected.
        /// </summary>
        private void OnActiveModeChanged(object sender, EventArgs e)
        {
            ShouldCloseWindowFlag = true;
        }
    }
}
