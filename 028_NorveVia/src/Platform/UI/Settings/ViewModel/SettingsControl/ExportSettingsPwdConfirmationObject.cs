/*
 * Holds a new-password view model for export and works out whether the export can be committed.
 * The object starts with password protection on, so commit waits for a valid password. It
 * announces CanCommit again when the protection flag changes or the password view model reports a
 * confirmation change.
 */
using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.UI.Services.Password;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Platform.UI.Settings.ViewModel.SettingsControl
{
    public sealed class ExportSettingsPwdConfirmationObject : ConfirmationObject
    {
        public ExportSettingsPwdConfirmationObject(
            IPasswordViewModelFactory passwordViewModelFactory,
            PasswordComplexitySettings passwordComplexitySettings)
        {
            // Checks the complexity settings before the factory uses them to build the password
            // view model.
            passwordComplexitySettings.ArgumentIsNotNull();

            PasswordViewModel = passwordViewModelFactory
                .EnsureArgumentIsNotNull()
                .CreatePasswordViewModel(passwordComplexitySettings);

            // The backing field is set directly, so no property-change notification fires while
            // the object is still being built.
            _isPasswordEnabled = true;
            PasswordViewModel.PasswordConfirmedChanged += OnPwdConfirmedChanged;
        }

        /// <summary>
        /// With protection off, this is true whatever the password holds; with protection on and an
        /// invalid password, it is false.
        /// </summary>
        public bool CanCommit => !IsPasswordEnabled || PasswordViewModel.IsPasswordValid;

        public NewPasswordViewModel PasswordViewModel { get; set; }

        public bool IsPasswordEnabled
        {
            get => _isPasswordEnabled;
            // CanCommit reads this flag, so each real change also re-announces CanCommit.
            set => SetProperty(ref _isPasswordEnabled, value, () => RaisePropertyChanged(nameof(CanCommit)));
        }

        /// <summary>
        /// Lets anything bound to CanCommit pick up a new validity result once the password
        /// confirmation changes.
        /// </summary>
        private void OnPwdConfirmedChanged(object sender, EventArgs e) => RaisePropertyChanged(nameof(CanCommit));

        private bool _isPasswordEnabled;
    }
}
