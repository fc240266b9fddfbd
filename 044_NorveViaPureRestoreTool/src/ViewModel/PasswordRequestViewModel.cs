/*
 * Asks for a password and unlocks the vault whose full path arrives in the vaultFullPath
 * navigation parameter. On arrival it loads the vault entry from the provider, resets the password
 * and warning, and subscribes to the decryption finished event. Leaving the screen unsubscribes,
 * so results are handled only while the screen is shown. The action opens a vault that is already
 * unlocked; otherwise it starts decryption with the encrypted password, and the finished event
 * opens the vault or shows an error. IsBusy disables the action while work is pending.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Pure.RestoreTool.Encryption.Services;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.ViewModel.VaultList;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;


namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public class PasswordRequestViewModel : BaseViewModel, INavigationAware
    {
        public const string VaultFullPathParameter = "vaultFullPath";
        private bool _isBusy;

        public ICommand GoBackCommand { get; }
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The guard rejects a missing parameter; any value that is present is turned into a
            // string with ToString.
            var vaultFullPath = Guard.EnsureIsNotNull(navigationContext.Parameters[VaultFullPathParameter],
                    "PasswordRequest: no vault name provided",
                    "navigationContext.Parameters[VaultFullPathParameter]")
                .ToString();

            Vault = _vaultInfoListProvider.Get(vaultFullPath);
            PasswordWarning = false;
            PasswordForVaultOperation = new SecureString();
            VaultName = Vault.FileName;
            VaultFullPath = vaultFullPath;
            RaisePropertyChanged(nameof(PasswordForVaultOperation));
            RaisePropertyChanged(nameof(VaultName));
            RaisePropertyChanged(nameof(Action));

            // Each visit subscribes here and unsubscribes in OnNavigatedFrom. Without that
            // pairing, handlers would pile up and one finish would run the handler several times.
            _decryptImageServiceEventsSubscription.OnFinishedEvent += DecryptImageServiceEventsSubscription_OnFinishedEvent;
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _decryptImageServiceEventsSubscription.OnFinishedEvent -= DecryptImageServiceEventsSubscription_OnFinishedEvent;
        }

        public SecureString PasswordForVaultOperation { get; set; }
        public string VaultName { get; private set; }
        public string VaultFullPath { get; private set; }
        public VaultInfo Vault { get; set; }

        ICommand _actionForVaultOperation;
        public ICommand ActionForVaultOperation
        {
            get => _actionForVaultOperation;
            private set
            {
                _actionForVaultOperation = value;
                RaisePropertyChanged(nameof(ActionForVaultOperation));
            }
        }

        bool _passwordWarning;

        public bool PasswordWarning
        {
            get => _passwordWarning;
            set
            {
                _passwordWarning = value;
                RaisePropertyChanged(nameof(PasswordWarning));
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                // Only a real change re-evaluates the command's can-execute, which is !IsBusy. The
                // cast succeeds because the constructor creates the command as a RelayCommand.
                if (_isBusy != value)
                {
                    _isBusy = value;
                    (ActionForVaultOperation as RelayCommand)?.RaiseCanExecuteChanged();
                }
            }
        }

        private readonly IRestoreToolViewLauncher _viewLauncher;
        private readonly IVaultInfoListProvider _vaultInfoListProvider;
        private readonly IDecryptImageService _decryptImageService;
        private readonly DecryptImageServiceEventsSubscription _decryptImageServiceEventsSubscription;
        private readonly IPasswordCrypt _passwordCrypt;

        public PasswordRequestViewModel(IRestoreToolViewLauncher viewLauncher,
            IVaultInfoListProvider vaultInfoListProvider,
            IDecryptImageService decryptImageService,
            DecryptImageServiceEventsSubscription decryptImageServiceEventsSubscription,
            IPasswordCrypt passwordCrypt)
        {
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
            _vaultInfoListProvider = Guard.EnsureArgumentIsNotNull(vaultInfoListProvider);
            _decryptImageService = Guard.EnsureArgumentIsNotNull(decryptImageService);
            _decryptImageServiceEventsSubscription = Guard.EnsureArgumentIsNotNull(decryptImageServiceEventsSubscription);
            _passwordCrypt = Guard.EnsureArgumentIsNotNull(passwordCrypt);

            ActionForVaultOperation = new RelayCommand(UnlockVault, () => !IsBusy);
            GoBackCommand = new DelegateCommand(() => _viewLauncher.ShowSecretVaultList());
        }

        private void UnlockVault()
        {
            IsBusy = true;
            PasswordWarning = false;
            // An unlocked vault needs no password, so busy is cleared and the unlocked path is
            // opened right away.
            if (Vault.State == VaultState.Unlocked)
            {
                IsBusy = false;
                OpenVaultHelper.OpenVault(Vault.UnlockedVaultPath);
            }
            else
            {
                StartVaultDecryption();
            }
        }

        private void StartVaultDecryption()
        {
            // The password goes through IPasswordCrypt.EncryptBinary and is passed on as a byte
            // list, together with the vault's source and unlocked target paths. IsBusy stays true
            // until the finished event clears it.
            _decryptImageService.Start(Vault.VaultPath, Vault.UnlockedVaultPath,
                                       _passwordCrypt.EncryptBinary(PasswordForVaultOperation) as IList<byte>);
            IsBusy = true;
        }

        private void DecryptImageServiceEventsSubscription_OnFinishedEvent(int status)
        {
            IsBusy = false;
            const int success = 0;

            // The raw status is converted to a result enum, then to a secret vault error, and that
            // value is compared with 0.
            var result = ResultConverter.ConvertResultToEnum(status).ToSecretVaultError();

            var isErrorCode = result != success;
            if (isErrorCode)
            {
                // On any nonzero result the unlock error dialog opens for this vault path, and the
                // vault state stays as it was.
                _viewLauncher.ShowVaultOperationError(VaultFullPath, VaultOperationType.UnlockVault, result);
            }
            else
            {
                // The in-memory entry is marked unlocked and handed to the provider before the
                // vault is opened and the list is shown.
                Vault.State = VaultState.Unlocked;
                _vaultInfoListProvider.UpdateState(Vault);
                OpenVaultHelper.OpenVault(Vault.UnlockedVaultPath);
                _viewLauncher.ShowSecretVaultList();
            }
        }
    }
}
