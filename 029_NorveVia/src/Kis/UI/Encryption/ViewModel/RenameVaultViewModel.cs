/*
 * Renames a vault file. Navigation reads the vault path and seeds the editable name with the
 * current one. Every edit normalizes and validates the name and sets HasError and ErrorKind. The
 * command validates again and builds the target path in the same directory. It returns to the
 * encryption view when the name is unchanged or the rename succeeds, and otherwise reports an
 * existing target or a failed rename.
 */
using System.IO;
using System.Windows.Input;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.FileSystem;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    public sealed class RenameVaultViewModel : BaseViewModel, INavigationAware
    {
        public RenameVaultViewModel(IEncryptionViewLauncher viewLauncher, EncryptionService service)
        {
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(service, null, nameof(service));

            _viewLauncher = viewLauncher;
            _service = service;
            RenameVaultCommand = new DelegateCommand(RenameVault);
        }

        public string NewVaultName
        {
            get
            {
                return _newVaultName;
            }

            set
            {
                // This setter raises no change of its own; the view learns of problems through
                // HasError and ErrorKind, which CheckVaultFileName updates.
                _newVaultName = VaultPathFactory.Trim(value);
                CheckVaultFileName();
            }
        }

        public string OldVaultName { get; private set; }

        public ICommand RenameVaultCommand { get; private set; }

        public bool HasError
        {
            get
            {
                return _hasError;
            }

            private set
            {
                _hasError = value;
                RaisePropertyChanged(nameof(HasError));
            }
        }

        public RenameErrors ErrorKind
        {
            get
            {
                return _errorKind;
            }

            private set
            {
                _errorKind = value;
                // Every assignment logs a warning, so ErrorKind is set only on failure paths.
                Tracer.TraceWarning($"RenameVault: renaming failed, Error = {_errorKind}, Vault name = {NewVaultName}");
                RaisePropertyChanged(nameof(ErrorKind));
            }
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            HasError = false;

            // The guard runs after ToString, so it only catches ToString returning null.
            _vaultFullPath = navigationContext.Parameters["vaultFullPath"].ToString();
            Guard.ArgumentIsNotNull(_vaultFullPath, null, nameof(_vaultFullPath));
            Tracer.TraceWarning($"RenameVault: Start renaming. Vault path = {_vaultFullPath}");
            OldVaultName = Path.GetFileNameWithoutExtension(_vaultFullPath);
            // Assigning through the setter validates the original name, so an old name that fails
            // the checks shows an error at once.
            NewVaultName = OldVaultName;
            RaisePropertyChanged(nameof(OldVaultName));
            RaisePropertyChanged(nameof(NewVaultName));
        }

        /// <summary>
        /// Emptiness is checked before characters, so "   " reports NameIsEmptyOrWhiteSpace. A
        /// valid name clears HasError but leaves ErrorKind at its last value.
        /// </summary>
        private void CheckVaultFileName()
        {
            if (string.IsNullOrWhiteSpace(NewVaultName))
            {
                ErrorKind = RenameErrors.NameIsEmptyOrWhiteSpace;
                HasError = true;
            }
            else if (!LongPathFile.IsFileNameValid(NewVaultName))
            {
                ErrorKind = RenameErrors.NameContainsInvalidCharacters;
                HasError = true;
            }
            else
            {
                HasError = false;
            }
        }

        private void RenameVault()
        {
            // Runs again because a command bound to the view can fire no matter what HasError
            // holds.
            CheckVaultFileName();
            if (HasError)
                return;

            string newVaultPath = GetNewVaultPath(NewVaultName);
            
            // When the new path refers to the same file as the current one, as with an unchanged
            // name, the view simply returns and no rename takes place.
            if (FileSystem.IsSame(newVaultPath, _vaultFullPath) || string.IsNullOrEmpty(NewVaultName))
            {
                _viewLauncher.ShowEncryption(EmptyPurchaseScenario.Instance);
            }
            else if (LongPathFile.Exists(newVaultPath))
            {
                // Refuses to replace an existing file at the target path.
                HasError = true;
                ErrorKind = RenameErrors.FileWithNewNameExists;
            }
            else if (!_service.TryRenameVault(_vaultFullPath, newVaultPath))
            {
                // The service reports failure only as false, so no finer reason is available.
                HasError = true;
                ErrorKind = RenameErrors.RenameOperationFailed;
            }
            else
                _viewLauncher.ShowEncryption(EmptyPurchaseScenario.Instance);
        }

        
        /// <summary>
        /// Keeps the vault in its current parent directory; VaultPathFactory joins that directory
        /// with the new name.
        /// </summary>
        private string GetNewVaultPath(string newVaultName)
        {
            string vaultDirectoryPath = LongPath.GetParentPath(_vaultFullPath);
            Guard.ArgumentIsNotNull(vaultDirectoryPath, null, nameof(vaultDirectoryPath));
            return VaultPathFactory.CreateVaultPath(vaultDirectoryPath, newVaultName);
        }

        private string _vaultFullPath;
        private bool _hasError;
        private string _newVaultName;
        private RenameErrors _errorKind;

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Encryption");
        private readonly EncryptionService _service;
        private readonly IEncryptionViewLauncher _viewLauncher;
    }
}
