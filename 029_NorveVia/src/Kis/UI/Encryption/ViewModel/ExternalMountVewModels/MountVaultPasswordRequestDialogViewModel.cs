/*
 * Backs a password prompt for unlocking one vault file. It shows the vault's file name without its
 * extension and hands the entered SecureString to VaultUnlocker together with a callback that
 * handles the result. A private busy flag blocks a second unlock request while one is pending, and
 * each time the flag flips it makes the unlock command re-check whether it can run. A wrong
 * password keeps the dialog open and raises PasswordWarning. An error leaves the dialog open and
 * unchanged, and any other result or a cancel sets ShouldCloseWindowFlag for the view to act on.
 */
using System.IO;
using System.Security;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Events;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Wpf.Interactivity;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Misc;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Encryption.ViewModel.ExternalMountVewModels
{
    public sealed class MountVaultPasswordRequestDialogViewModel : BaseViewModel
    {
        public MountVaultPasswordRequestDialogViewModel(string fullVaultPath, VaultUnlocker vaultUnlocker)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(fullVaultPath, "fullVaultPath must not be null or white space", nameof(fullVaultPath));
            Guard.ArgumentIsNotNull(vaultUnlocker, nameof(vaultUnlocker));

            _fullVaultPath = fullVaultPath;
            _vaultUnlocker = vaultUnlocker;

            // The path must already hold a non-blank value, so for "C:\Vaults\Work.dat" the shown
            // name is "Work".
            VaultName = Path.GetFileNameWithoutExtension(_fullVaultPath);
            Password = new SecureString();
            PasswordWarning = false;

            // The command is enabled only while a password object exists and no unlock is pending.
            // Password starts as an empty SecureString, so the command stays enabled until the
            // view assigns null or an unlock begins.
            UnlockVaultCommand = new RelayCommand(UnlockVault, () => Password != null && !IsBusy);
            CancelCommand = new DelegateCommand(() => ShouldCloseWindowFlag = true);
        }

        public ICommand UnlockVaultCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        
        public string VaultName { get; private set; }

        public SecureString Password { get; set; }

        public bool ShouldCloseWindowFlag
        {
            get { return _shouldCloseWindowFlag; }
            set
            {
                _shouldCloseWindowFlag = value;
                RaisePropertyChanged(nameof(ShouldCloseWindowFlag));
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
            // Busy is checked here as well as in the command's can-execute, so a call that arrives
            // before the command state refreshes still starts only one unlock.
            if (IsBusy) return;
            IsBusy = true;
            _vaultUnlocker.UnlockVault(_fullVaultPath, Password, ProcessUnlockVaultResult);
        }
        
        /// <summary>
        /// VaultUnlocker calls this back with the outcome. The busy flag is cleared first so the
        /// user can retry, and the method returns true only for WrongPassword and false for every
        /// other result.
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

                // Every result other than WrongPassword and Error closes the dialog.
                default:
                    ShouldCloseWindowFlag = true;
                    return false;
            }
        }

        private bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                // The can-execute change is raised only when the value actually flips, so repeated
                // writes of the same value do nothing.
                if (_isBusy != value)
                {
                    _isBusy = value;
                    ((RelayCommand)UnlockVaultCommand).RaiseCanExecuteChanged();
                }
            }
        }

        private bool _isBusy;
        private bool _passwordWarning;
        private bool _shouldCloseWindowFlag;
        private readonly string _fullVaultPath;
        private readonly VaultUnlocker _vaultUnlocker;
    }
}
