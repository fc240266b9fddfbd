/*
 * Collects the vault password and starts vault creation. The vault name is copied once from the
 * session when the page is built. Each time NewPasswordViewModel reports a confirmation change
 * with a valid password, that password is converted to a SecureString and stored in the session's
 * VaultData. NavigateToNextPage calls the session's CreateVault directly.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;
using NorveVia.Kis.UI.Encryption.Common.Common;
using NorveVia.UI.Framework.Extensions.SecureStrings;

namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    public sealed class PasswordSettingsPageViewModel : BaseViewModel
    {
        private readonly VaultCreationSession _vaultCreationSession;

        public PasswordSettingsPageViewModel(VaultCreationSession vaultCreationSession)
        {
            Guard.ArgumentIsNotNull(vaultCreationSession, nameof(vaultCreationSession));

            _vaultCreationSession = vaultCreationSession;
            // A one-time snapshot with no notification, so later changes to the session's name are
            // not shown.
            VaultName = _vaultCreationSession.VaultData.VaultName;
            
            NewPassword = new NewPasswordViewModel();
            NewPassword.PasswordConfirmedChanged += (o, e) =>
                {
                    // An invalid confirmation leaves the previously stored password in place, so
                    // VaultData.Password holds the last valid password.
                    if (NewPassword.IsPasswordValid)
                    {
                        _vaultCreationSession.VaultData.Password = NewPassword.Password.ToSecureString();
                    }
                };
            NavigateToNextPage = new DelegateCommand(_vaultCreationSession.CreateVault);
        }
        
        /// <summary>
        /// Gets the password viewModel
        /// </summary>
        public NewPasswordViewModel NewPassword { get; private set; }

        /// <summary>
        /// Gets the name of Vault
        /// </summary>
        public string VaultName { get; private set; }

        /// <summary>
        /// Gets the command that move ViewModel to the next page
        /// </summary>
        public ICommand NavigateToNextPage { get; private set; }

        /// <summary>
        /// Read straight from VaultData; this class never raises a change notification for it.
        /// </summary>
        public bool IsFileListEmpty
        {
            get
            {
                return _vaultCreationSession.VaultData.IsVaultEmpty;
            }
        }
    }
}
