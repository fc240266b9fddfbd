/*
 * Backs a settings dialog page that switches password protection on or off and keeps a hash and
 * salt for a new password in application settings. Activate subscribes to the new-password form
 * and the settings controller, then reads whether protection is on; Deactivate removes those
 * handlers. A confirmed valid password is hashed straight into the pending settings, Commit clears
 * the hash and salt when protection is off and then applies everything, and Discard restores the
 * flag, empties the form and reverts. HasUncommitedChanges combines pending controller edits, the
 * flag against its last stored value, and the form's password state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.PasswordProtection;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Core.Enums.PasswordValidation;
using NorveVia.UI.Framework.Extensions.SecureStrings;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kart.UI.Settings.ViewModel.PasswordProtection
{
    public sealed class PasswordProtectionSettingsViewModel : SettingsWithLevelViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.Settings>, ICommitableSettingsViewModel, IMainWindowVisualStateAware
    {
        private readonly ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.Settings> _applicationSettingsController;

        private readonly PasswordHasher _passwordHasher;

        /// <summary>
        /// Last password handed to SetPassword, null when the form's password was not valid;
        /// GenerateHash reads this field rather than its argument.
        /// </summary>
        private SecureString _password;

        private bool _isEnabled;
        /// <summary>
        /// Enabled value as of the last InitSettings or Commit; Discard restores it and
        /// HasUncommitedChanges compares against it.
        /// </summary>
        private bool _oldIsEnabled;

        public NewPasswordViewModel NewPassword { get; } = new NewPasswordViewModel();

        public PasswordProtectionSettingsViewModel([NotNull] ISettingsManager settingsManager, [NotNull] PasswordHasher passwordHasher)
            : base(Guard.EnsureArgumentIsNotNull(settingsManager, "settingsManager").ApplicationSettings)
        {
            _passwordHasher = Guard.EnsureArgumentIsNotNull(passwordHasher, "passwordHasher");
            // The base settings object is cast to reach Apply, ApplyChanges, RevertChanges and the
            // change events; an object not implementing this interface throws InvalidCastException
            // here.
            _applicationSettingsController = (ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.Settings>)SettingsWithLevel;
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value, () => { RaisePropertyChanged(new string[] { "HasUncommitedChanges" }); }); }
        }

        public bool HasUncommitedChanges
        {
            get
            {
                // Example: turning protection on while the typed password is in a state other than
                // Valid or Empty gives false, even though IsEnabled differs from _oldIsEnabled.
                return (_applicationSettingsController.HasChanges || IsEnabled != _oldIsEnabled) &&
                       (NewPassword.PasswordState == PasswordState.Valid ||
                        NewPassword.PasswordState == PasswordState.Empty);
            }
        }

        public bool SaveInProgress
        {
            get { return _applicationSettingsController.SaveInProgress; }
        }

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return new MainWindowVisualStateConfiguration(MainWindowVisualState.Dialog, this);
        }

        public override void Activate()
        {
            base.Activate();
            NewPassword.PasswordConfirmedChanged += PasswordConfirmedChanged;
            _applicationSettingsController.HasChangesChanged += OnHasChangesChanged;
            _applicationSettingsController.Changed += OnSettingsChanged;
            // Runs after the handlers are attached, so reading the stored flag also raises
            // HasUncommitedChanges for listeners.
            InitSettings();
        }

        public override void Deactivate()
        {
            base.Deactivate();
            NewPassword.PasswordConfirmedChanged -= PasswordConfirmedChanged;
            _applicationSettingsController.HasChangesChanged -= OnHasChangesChanged;
            _applicationSettingsController.Changed -= OnSettingsChanged;
        }

        public void Commit()
        {
            // Enabling with an invalid password stops here before anything is applied, so neither
            // the flag nor a hash is saved.
            if (IsEnabled && !NewPassword.IsPasswordValid)
            {
                NewPassword.ShowPasswordRules();
                return;
            }
            if (!IsEnabled)
            {
                // Empty hash and salt are what InitSettings later reads as protection being off.
                _applicationSettingsController.Apply(s =>
                {
                    s.PasswordProtection.PasswordHash.Value = string.Empty;
                    s.PasswordProtection.PasswordSalt.Value = string.Empty;
                });
            }
            // Recorded before ApplyChanges so the committed flag becomes the new baseline for
            // Discard and change detection.
            _oldIsEnabled = IsEnabled;
            _applicationSettingsController.ApplyChanges();
        }

        public void Discard()
        {
            IsEnabled = _oldIsEnabled;
            // Empty strings reset the entry fields, so a discarded password is not kept in the form.
            NewPassword.Password = NewPassword.PasswordConfirmation = string.Empty;
            _applicationSettingsController.RevertChanges();
        }

        private void SetPassword(SecureString value)
        {
            // Re-confirming the same password leaves the pending settings untouched instead of
            // hashing again.
            if (_password.IsEqualTo(value))
            {
                return;
            }
            _password = value;
            _applicationSettingsController.Apply(s =>
            {
                (string passwordHash, string passwordSalt) = GenerateHash(_password);
                s.PasswordProtection.PasswordHash.Value = passwordHash;
                s.PasswordProtection.PasswordSalt.Value = passwordSalt;
            });
        }

        private void InitSettings()
        {
            NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.Settings settings = _applicationSettingsController.GetSettings();
            // Protection counts as on only when both hash and salt are non-empty; either one empty
            // reads as off.
            IsEnabled = StringExtensions.IsNotNullOrEmpty(settings.PasswordProtection.PasswordHash.Value) && StringExtensions.IsNotNullOrEmpty(settings.PasswordProtection.PasswordSalt.Value);
            _oldIsEnabled = IsEnabled;
        }

        private void PasswordConfirmedChanged(object sender, EventArgs e)
        {
            // An invalid password passes null, which GenerateHash turns into an empty hash and
            // salt, leaving no password in the pending settings.
            SetPassword((NewPassword.IsPasswordValid) ? NewPassword.Password.ToSecureString() : null);
        }

        private void OnHasChangesChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(new string[] { "HasUncommitedChanges" });
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            InitSettings();
            // Settings changed elsewhere reload the flag, which also resets _oldIsEnabled to the
            // stored state, then every binding is refreshed.
            RaiseAllPropertiesChanged();
        }

        private (string passwordHash, string passwordSalt) GenerateHash(SecureString password)
        {
            // A null password means no valid password is set, so empty strings are returned
            // without calling the hasher.
            if (password == null)
            {
                return (string.Empty, string.Empty);
            }
            // A hashing failure is traced and yields an empty hash and salt pair.
            if (!_passwordHasher.CreateHash(_password, out var passwordHash, out var salt))
            {
                base.Tracer.TraceError("Failed to create password hash");
                return (string.Empty, string.Empty);
            }
            return (passwordHash, salt);
        }
    }
}
