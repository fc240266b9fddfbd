/*
 * Drives the vault password change screen. Navigation supplies the vault path, the user enters the
 * old and new passwords, and the save command asks the encryption service to change the password.
 * The service call only reports whether the request was accepted. The outcome arrives later
 * through crypto disk events, which are subscribed on navigation to the view and removed on
 * navigation away. A flag keeps the command from running twice at once: it is set when the command
 * runs and cleared when the request is rejected or when either event arrives. A failure shows an
 * error dialog, and a success returns to the encryption view.
 */
namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    using System.Security;
    using System.Windows.Input;
    using Prism.Regions;

    using NorveVia.Kis.UI.Encryption.Services;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Core.RelayCommand;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading;
    using NorveVia.UI.Platform.Dialogs;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
    using NorveVia.UI.Framework.Misc;
    using NorveVia.UI.Framework.Extensions.SecureStrings;
    using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

    /// <summary>
    /// The sole purpose of this ViewModel is to expose the method <see cref="IEncryptionService.TryChangeVaultPassword"/> to the view.
    /// </summary>
    public class ChangePasswordViewModel : BaseViewModel, INavigationAware
    {
        #region Fields

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Encryption");

        /// <summary>
        /// Set by OnNavigatedTo. ChangePassword and the failure filter both read it, so the command
        /// needs navigation to have happened first.
        /// </summary>
        private string _vaultFullPath;

        private readonly IEncryptionViewLauncher _viewLauncher;
        private readonly EncryptionService _service;
        private readonly CryptoDiskEvents _subscription;
        private readonly VaultOperationErrorProcessor _vaultOperationErrorProcessor;

        /// <summary>
        /// True from the moment a change is requested until the service rejects it or a failure or
        /// success event arrives; the command's can-execute check reads it.
        /// </summary>
        private bool _isChangePasswordInProcess = false;

        #endregion Fields

        #region Constructors

        public ChangePasswordViewModel(IEncryptionViewLauncher viewLauncher, EncryptionService service, CryptoDiskEvents subscription, VaultOperationErrorProcessor vaultOperationErrorProcessor)
        {
            Guard.ArgumentIsNotNull(viewLauncher);
            Guard.ArgumentIsNotNull(service);
            Guard.ArgumentIsNotNull(subscription);
            Guard.ArgumentIsNotNull(vaultOperationErrorProcessor);

            _viewLauncher = viewLauncher;
            _service = service;
            _subscription = subscription;
            _vaultOperationErrorProcessor = vaultOperationErrorProcessor;

            OldPassword = new SecureString();
            NewPassword = new NewPasswordViewModel();

            // The command can execute only while no change request is pending.
            SaveNewPassword = new RelayCommand(ChangePassword, () => !_isChangePasswordInProcess);
        }
        #endregion Constructors

        #region INavigationAware Members

        /// <inheritdoc />
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this instance for any navigation request instead of
            // creating a new one.
            return true;
        }

		public void OnNavigatedTo(string vaultFullPath)
        {
            Guard.ArgumentIsNotNull(vaultFullPath);

            _vaultFullPath = vaultFullPath;

            // Paired with the removals in OnNavigatedFrom, so this view stops receiving crypto
            // disk events once it is left.
            _subscription.OnCryptoDiskFailedEvent += OnErrorOccurred;
            _subscription.OnCryptoDiskChangedPasswordEvent += OnPasswordChanged;

            Tracer.TraceInformation($"ChangeVaultPassword: Start changing. Vault name = {_vaultFullPath}");

            // Only the file name without directory or extension is shown, e.g. a path ending in
            // "\Docs\Secret.vault" gives "Secret".
            VaultName = System.IO.Path.GetFileNameWithoutExtension(_vaultFullPath);

            //Clear model
            OldPassword = new SecureString();
            RaisePropertyChanged(nameof(OldPassword));
            RaisePropertyChanged(nameof(NewPassword));
        }
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Reads the "vaultFullPath" navigation parameter and passes its string form to the
            // overload above, which guards it against null.
            OnNavigatedTo(navigationContext.Parameters["vaultFullPath"].ToString());
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _subscription.OnCryptoDiskFailedEvent -= OnErrorOccurred;
            _subscription.OnCryptoDiskChangedPasswordEvent -= OnPasswordChanged;
        }

        #endregion INavigationAware Members

        #region Commands
        public string VaultName { get; set; }


        public SecureString OldPassword { get; set; }

        /// <summary>
		/// contains a string the user wants to change the password to
		/// </summary>
        public NewPasswordViewModel NewPassword { get; private set; }

        #endregion Commands


        //Eka service call is async, so multiple subsequent calls use cached (old) data. 
        /// <summary>
		/// Command to call password changing
		/// </summary>
        public ICommand SaveNewPassword { get; private set; }

        /// <summary>
        /// A false return means the service did not accept the request, so the flag is cleared and
        /// an UnknownError dialog is shown at once. On true, the flag stays set until
        /// OnErrorOccurred or OnPasswordChanged resets it.
        /// </summary>
        private void ChangePassword()
        {
            Guard.Assert(!_isChangePasswordInProcess, "!" + nameof(_isChangePasswordInProcess));
            _isChangePasswordInProcess = true;
            // The new password is read as a plain string from NewPassword and converted to a
            // SecureString for the call.
            if (!_service.TryChangeVaultPassword(_vaultFullPath, OldPassword, NewPassword.Password.ToSecureString()))
            {
                _isChangePasswordInProcess = false;
                _vaultOperationErrorProcessor.ShowChangePasswordVaultErrorDialog(_vaultFullPath, VaultOperationResult.UnknownError);
            }
        }

        private void OnErrorOccurred(object sender, DataEventArgs<CryptoDiskFailedEventArgs> dataEventArgs)
        {
            // The flag is cleared for every failure event, before the checks below discard
            // failures of other operations or other vaults.
            _isChangePasswordInProcess = false;

            if (dataEventArgs.Value.OperationType != OperationType.ChangePassword)
                return;

            // string.Equals with two strings is an ordinal, case-sensitive match, so the event
            // path must be spelled exactly like the one given on navigation.
            if (!string.Equals(dataEventArgs.Value.Path, _vaultFullPath))
                return;

            // Converts the native failure into the result the dialog uses; the raw error code is
            // logged in hex alongside it.
            var vaultOperationResult = dataEventArgs.Value.GetVaultOperationResult();
            Tracer.TraceInformation($"ChangeVaultPassword: Cannot change password. Result = {vaultOperationResult}. Error = 0x{dataEventArgs.Value.Error:X}. Vault name = {_vaultFullPath}");

            _vaultOperationErrorProcessor.ShowChangePasswordVaultErrorDialog(_vaultFullPath, vaultOperationResult);
        }

        /// <summary>
        /// Clears the pending flag and navigates back to the encryption view with an empty purchase
        /// scenario.
        /// </summary>
        private void OnPasswordChanged(object sender, DataEventArgs<string> dataEventArgs)
        {
            _isChangePasswordInProcess = false;

            Tracer.TraceInformation($"ChangeVaultPassword: Password changed. Vault name = {_vaultFullPath}");

            _viewLauncher.ShowEncryption(EmptyPurchaseScenario.Instance);
        }
    }
}
