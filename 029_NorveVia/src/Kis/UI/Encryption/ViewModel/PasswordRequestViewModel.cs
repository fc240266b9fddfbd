/*
 * Drives a password prompt that either unlocks (mounts) or removes an encrypted vault, chosen by
 * navigation parameters. Navigation stores the vault path and name, resets the warning and
 * password, and builds the single command for the chosen operation. Running that command sets a
 * busy flag that disables it, then passes the path and password to the unlocker or to the async
 * delete. The result handler clears the flag and then flags a wrong password, shows an error
 * dialog or returns to the main encryption view. The command must exist before IsBusy changes,
 * because the IsBusy setter casts it.
 */
using System;
using System.IO;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.ViewModel.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    public class PasswordRequestViewModel : BaseViewModel, INavigationAware
    {
        public PasswordRequestViewModel(
            IEncryptionViewLauncher viewLauncher,
            EncryptionService service,
            VaultUnlocker vaultUnlocker,
            DeleteVaultAsyncOperation deleteVaultAsyncOperation,
            VaultOperationErrorProcessor vaultOperationErrorProcessor)
        {
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(service, null, nameof(service));
            Guard.ArgumentIsNotNull(vaultUnlocker, null, nameof(vaultUnlocker));
            Guard.ArgumentIsNotNull(vaultOperationErrorProcessor, null, nameof(vaultOperationErrorProcessor));

            _viewLauncher = viewLauncher;
            _service = service;
            _vaultUnlocker = vaultUnlocker;
            _deleteVaultAsyncOperation = deleteVaultAsyncOperation;
            _vaultOperationErrorProcessor = vaultOperationErrorProcessor;
        }

        public void OnNavigatedTo(VaultOperation action, string vaultFullPath)
        {
            // Only null is rejected here; an empty path passes and yields an empty VaultName.
            if (vaultFullPath == null) throw new ArgumentException("EncryptionViewModel.PasswordRequest: no vault name provided");
            Action = action;
            VaultFullPath = vaultFullPath;
            PasswordWarning = false;
            // A fresh SecureString on each navigation keeps a password typed for an earlier vault
            // from carrying over.
            PasswordForVaultOperation = new SecureString();
            VaultName = Path.GetFileNameWithoutExtension(VaultFullPath);
            // Mount and Remove are the only supported values and any other throws; both commands
            // are disabled while IsBusy is true.
            ActionForVaultOperation = Action switch
            {
                VaultOperation.Mount => new RelayCommand(UnlockVault, () => !IsBusy),
                VaultOperation.Remove => new RelayCommand(RemoveVault, () => !IsBusy),
                _ => throw new UnexpectedValueException(Action, null, nameof(Action)),
            };
            // PasswordWarning and ActionForVaultOperation notify through their setters, but these
            // three properties have plain setters, so their changes are raised here by hand.
            RaisePropertyChanged(nameof(PasswordForVaultOperation));
            RaisePropertyChanged(nameof(VaultName));
            RaisePropertyChanged(nameof(Action));
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Enum.Parse is case-sensitive and throws on an unknown name; "Remove", for example,
            // becomes VaultOperation.Remove.
            var action = navigationContext.Parameters["action"].ToString() ?? throw new ArgumentException("EncryptionViewModel.PasswordRequest: no action to do");
            var operation = (VaultOperation)Enum.Parse(typeof(VaultOperation), action);
            OnNavigatedTo(operation, navigationContext.Parameters["vaultFullPath"].ToString());
        }

        /// <summary>
        /// Always returning true makes the region reuse this instance, so OnNavigatedTo must reset
        /// all per-vault state.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public VaultOperation Action { get; private set; }

        public SecureString PasswordForVaultOperation { get; set; }

        public string VaultName { get; private set; }

        public string VaultFullPath { get; private set; }

        public ICommand ActionForVaultOperation
        {
            get { return _actionForVaultOperation; }
            set
            {
                _actionForVaultOperation = value;
                RaisePropertyChanged(nameof(ActionForVaultOperation));
            }
        }

        public bool PasswordWarning
        {
            get { return _passwordWarning; }
            set
            {
                _passwordWarning = value;
                RaisePropertyChanged(nameof(PasswordWarning));
            }
        }

        private void UnlockVault()
        {
            // Rejects a second run that arrives before the command's CanExecute has refreshed.
            if (IsBusy) return;
            IsBusy = true;
            PasswordWarning = false;
            // The unlocker reports its outcome through ProcessUnlockVaultResult instead of a
            // return value.
            _vaultUnlocker.UnlockVault(VaultFullPath, PasswordForVaultOperation, ProcessUnlockVaultResult);
        }

        /// <summary>
        /// Returns true only for WrongPassword. Error returns false with nothing shown here, and
        /// any other result, success included, returns to the encryption view.
        /// </summary>
        private bool ProcessUnlockVaultResult(UnlockVaultResult unlockVaultResult)
        {
            IsBusy = false;
            switch (unlockVaultResult)
            {
                case UnlockVaultResult.WrongPassword:
                    PasswordWarning = true;
                    return true;
                case UnlockVaultResult.Error:
                    return false;
                default:
                    _viewLauncher.ShowEncryption(EmptyPurchaseScenario.Instance);
                    return false;
            }
        }

        private void RemoveVault()
        {
            if (IsBusy) return;
            IsBusy = true;
            PasswordWarning = false;
            // The continuation runs on the caller's synchronization context, so property changes
            // and navigation happen on the UI thread.
            // TaskScheduler.FromCurrentSynchronizationContext throws if there is no current
            // context.
            _deleteVaultAsyncOperation.DeleteAsync(VaultFullPath, PasswordForVaultOperation).ContinueWith(t => ProcessRemoveVaultResult(t.Result), TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void ProcessRemoveVaultResult(VaultOperationResult result)
        {
            IsBusy = false;
            switch (result)
            {
                case VaultOperationResult.VaultNotFound:
                    // The vault file is not found, so the entry is dropped from the list. If that
                    // fails, the out parameter now holds the list-removal code, and that code is
                    // what the dialog shows.
                    if (_service.TryRemoveVaultFromList(VaultFullPath, out result)) _viewLauncher.ShowEncryption(EmptyPurchaseScenario.Instance);
                    else _vaultOperationErrorProcessor.ShowRemoveVaultFromListErrorDialog(VaultFullPath, result);
                    break;
                // The view stays open so the user can retry.
                case VaultOperationResult.WrongPassword:
                    PasswordWarning = true;
                    break;
                case VaultOperationResult.Ok:
                    _viewLauncher.ShowEncryption(EmptyPurchaseScenario.Instance);
                    break;
                // Any other failure shows the delete error dialog and keeps this view.
                default:
                    _vaultOperationErrorProcessor.ShowDeleteVaultErrorDialog(VaultFullPath, result);
                    break;
            }
        }

        /// <summary>
        /// The setter acts only when the value changes, and it makes the command re-query
        /// CanExecute so the button follows the busy state.
        /// </summary>
        private bool IsBusy
        {
            get => _isBusy;

            set
            {
                if (_isBusy == value) return;
                _isBusy = value;
                ((RelayCommand)ActionForVaultOperation).RaiseCanExecuteChanged();
            }
        }

        private bool _isBusy;
        private bool _passwordWarning;
        /// <summary>
        /// Stays null until the first OnNavigatedTo.
        /// </summary>
        private ICommand? _actionForVaultOperation;
        private readonly IEncryptionViewLauncher _viewLauncher;
        private readonly EncryptionService _service;
        private readonly VaultUnlocker _vaultUnlocker;
        private readonly DeleteVaultAsyncOperation _deleteVaultAsyncOperation;
        private readonly VaultOperationErrorProcessor _vaultOperationErrorProcessor;
    }
}
