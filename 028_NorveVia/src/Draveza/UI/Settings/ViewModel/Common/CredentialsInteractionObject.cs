/*
 * Edits a task's run-as credentials on a deep copy taken from the settings service and keeps the
 * original snapshot for comparison. Property setters update the copy and re-evaluate CanCommit.
 * The password is held in clear as a SecureString, and the copy holds only its encrypted form.
 * Commit applies a further deep copy to the service and raises Committed.
 */
using System;
using NorveVia.Kis.UI.Settings.Common;
using System.Security;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Common
{
    public class CredentialsInteractionObject: CommitableInteractionObject
    {
        public event EventHandler Committed;

        [CanBeNull]
        private SecureString _password;

        [NotNull]
        private readonly ITaskRunAsSettings _runAsSettings;

        [NotNull]
        private readonly IPasswordCrypt _passwordEncryptor;

        [NotNull]
        private readonly TaskRunAs _originalCredentials;

        [NotNull]
        private readonly TaskRunAs _credentials;

        /// <summary>
        /// Cleared by the first username change, so only that change empties the password.
        /// </summary>
        private bool _firstTimeChangeFlag = true;

        public CredentialsInteractionObject([NotNull] ITaskRunAsSettings runAsSettings,
                                            [NotNull] IPasswordCrypt passwordEncryptor)
        {
            Guard.ArgumentIsNotNull(runAsSettings, nameof(runAsSettings));
            Guard.ArgumentIsNotNull(passwordEncryptor, nameof(passwordEncryptor));

            _runAsSettings = runAsSettings;
            _passwordEncryptor = passwordEncryptor;
            _originalCredentials = _runAsSettings.GetRunAs();
            _credentials = (TaskRunAs) _originalCredentials.DeepCopyStruct();
            _password = new SecureString();
        }

        public bool IsSpecifiedUser
        {
            get => _credentials.enable;
            set
            {
                if (_credentials.enable == value)
                    return;

                _credentials.enable = value;
                RaisePropertyChanged(nameof(IsSpecifiedUser));

                RaiseCanCommitChanged();
            }
        }

        public string Username
        {
            get => _credentials.account;
            set
            {
                if (_credentials.account == value)
                    return;

                _credentials.account = value;
                RaisePropertyChanged(nameof(Username));
                // Changing the account for the first time drops the password loaded for the
                // previous account. The reset goes through the Password setter, so it also updates
                // the encrypted copy.
                if (_firstTimeChangeFlag )
                {
                    Password = new SecureString();
                    _firstTimeChangeFlag = false;
                }
                RaiseCanCommitChanged();
            }
        }

        [CanBeNull]
        public SecureString Password
        {
            get => _password;
            set
            {
                // The clear value is stored before the comparison, so it changes even when the
                // encrypted form matches the stored one and no notification is raised.
                _password = value;
                var encrypted = _passwordEncryptor.EncryptString(value);
                if (encrypted == _credentials.password)
                    return;

                _credentials.password = encrypted;
                RaisePropertyChanged(nameof(Password));
                RaiseCanCommitChanged();

            }
        }

        /// <summary>
        /// Example: enable true with a blank account blocks commit. With enable false, commit is
        /// allowed as soon as anything differs from the original snapshot, even if the account is
        /// empty.
        /// </summary>
        protected override bool CanCommit => (!_credentials.enable || HasSpecifiedCredentials()) &&
                                             !_credentials.Equals(_originalCredentials);

        protected override void OnCommit()
        {
            _runAsSettings.Apply((TaskRunAs) _credentials.DeepCopyStruct());
            Committed?.Invoke(this, EventArgs.Empty);
        }

        private bool HasSpecifiedCredentials() => !string.IsNullOrWhiteSpace(_credentials.account);
    }
}
