using System;
using System.Security;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection
{
    /// <summary>
    /// The dialog that sets the administrator password. Turning protection on asks the
    /// administrator login with the new password; changing the password asks the current one,
    /// which must give the stored hash.
    /// </summary>
    public sealed class CreateAdminPasswordInteraction : ConfirmationObject
    {
        private readonly Action<string> _onLoginConfirmed;
        private readonly Func<string, bool> _loginValidation;
        private readonly string _passwordHash;
        private readonly Func<SecureString, string> _calculateHash;

        private string _adminLogin = string.Empty;
        private SecureString _currentPassword;
        private bool _isLoginInvalid;
        private bool _isCurrentPasswordInvalid;

        /// <summary>
        /// Creates the password: <paramref name="onConfirmed"/> receives the login entered.
        /// </summary>
        public CreateAdminPasswordInteraction(NewPasswordViewModel newPassword, ProductType productType,
            Action<string> onConfirmed, Action onCancelled, Func<string, bool> loginValidation)
            : this(newPassword, productType, null, onCancelled)
        {
            _onLoginConfirmed = Guard.EnsureArgumentIsNotNull(onConfirmed);
            _loginValidation = Guard.EnsureArgumentIsNotNull(loginValidation);
        }

        /// <summary>
        /// Changes the password: the current password is checked with <paramref name="calculateHash"/>
        /// against <paramref name="passwordHash"/>.
        /// </summary>
        public CreateAdminPasswordInteraction(NewPasswordViewModel newPassword, ProductType productType,
            Action onConfirmed, Action onCancelled, string passwordHash, Func<SecureString, string> calculateHash)
            : this(newPassword, productType, onConfirmed, onCancelled)
        {
            _passwordHash = passwordHash;
            _calculateHash = Guard.EnsureArgumentIsNotNull(calculateHash);
        }

        private CreateAdminPasswordInteraction(NewPasswordViewModel newPassword, ProductType productType,
            Action onConfirmed, Action onCancelled)
            : base(onConfirmed, onCancelled)
        {
            NewPassword = Guard.EnsureArgumentIsNotNull(newPassword);
            ProductType = productType;
            NewPassword.PasswordConfirmedChanged += (sender, args) => ConfirmCommand.RaiseCanExecuteChanged();
        }

        public NewPasswordViewModel NewPassword { get; }

        public ProductType ProductType { get; }

        public bool IsLoginRequired => _loginValidation != null;

        public bool IsCurrentPasswordRequired => _calculateHash != null;

        public string AdminLogin
        {
            get => _adminLogin;
            set
            {
                _adminLogin = value ?? string.Empty;
                IsLoginInvalid = false;
                RaisePropertyChanged(nameof(AdminLogin));
            }
        }

        public SecureString CurrentPassword
        {
            get => _currentPassword;
            set
            {
                _currentPassword = value;
                IsCurrentPasswordInvalid = false;
                RaisePropertyChanged(nameof(CurrentPassword));
            }
        }

        public bool IsLoginInvalid
        {
            get => _isLoginInvalid;
            private set
            {
                _isLoginInvalid = value;
                RaisePropertyChanged(nameof(IsLoginInvalid));
            }
        }

        public bool IsCurrentPasswordInvalid
        {
            get => _isCurrentPasswordInvalid;
            private set
            {
                _isCurrentPasswordInvalid = value;
                RaisePropertyChanged(nameof(IsCurrentPasswordInvalid));
            }
        }

        protected override bool CanConfirm() => NewPassword.IsPasswordValid;

        /// <summary>
        /// A rejected login or a wrong current password keeps the dialog open.
        /// </summary>
        protected override void OnConfirmed()
        {
            if (IsLoginRequired && !_loginValidation(AdminLogin))
            {
                IsLoginInvalid = true;
                return;
            }

            if (IsCurrentPasswordRequired && (_currentPassword == null || _calculateHash(_currentPassword) != _passwordHash))
            {
                IsCurrentPasswordInvalid = true;
                return;
            }

            Confirm();
            _onLoginConfirmed?.Invoke(AdminLogin);
        }
    }
}
