using System;
using System.Security;
using System.Windows.Input;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    /// <summary>
    /// The proxy server dialog (ProxyServerSettingsRequest): mode, address, port and credentials of the
    /// application settings transaction it is given. The password is kept as a SecureString and stored
    /// encrypted in the settings. KES derives its own (KesProxySettingsViewModel).
    /// </summary>
    public class ProxySettingsViewModel : LockedPolicyBindableViewModel<Settings>
    {
        private readonly ICommitableConfigurableValue<Settings> _settings;
        private readonly IPasswordCrypt _passwordEncryptor;
        private SecureString _password = new SecureString();
        private bool _useAuthentication;

        public ProxySettingsViewModel(ICommitableConfigurableValue<Settings> settings, IPasswordCrypt passwordEncryptor)
            : base("Settings")
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings);
            _passwordEncryptor = Guard.EnsureArgumentIsNotNull(passwordEncryptor);

            Bind(nameof(UseProxy), s => s.Proxy.UseProxy.Value);
            Bind(nameof(AutoDetectSettings), s => s.Proxy.AutoDetectSettings.Value);
            Bind(nameof(ServerAddress), s => s.Proxy.ServerAddress.Value);
            Bind(nameof(ServerPort), s => s.Proxy.ServerPort.Value);
            Bind(nameof(BypassForLocalAddresses), s => s.Proxy.BypassForLocalAddresses.Value);
            Bind(nameof(EnableAuthentication), s => s.Proxy.EnableAuthentication.Value);
            Bind(nameof(AuthenticationMode), s => s.Proxy.AuthenticationType.Value);
            Bind(nameof(UserAccount), s => s.Proxy.UserAccount.Value);

            // At load the password field is empty, so emptiness comes from the stored encrypted bytes.
            IsEmptyUserPassword = Model.Proxy.UserPassword.Value.Count == 0;
            UpdateUseAuthentication();
        }

        protected override Settings Model => _settings.Value;

        protected override void ChangeModel(Action<Settings> change) => _settings.Configure(change);

        public virtual ProxyType ProxyType
        {
            // Two stored flags give three modes: no proxy whatever the detection flag holds, else
            // detected or user-given.
            get => UseProxy ? AutoDetectSettings ? ProxyType.AutoProxy : ProxyType.UserProxy : ProxyType.NoProxy;
            set
            {
                switch (value)
                {
                    case ProxyType.NoProxy:
                        UseProxy = false;
                        AutoDetectSettings = false;
                        break;
                    case ProxyType.AutoProxy:
                        UseProxy = true;
                        AutoDetectSettings = true;
                        break;
                    case ProxyType.UserProxy:
                        UseProxy = true;
                        AutoDetectSettings = false;
                        break;
                    default:
                        throw new UnexpectedValueException(value);
                }

                RaisePropertyChanged(nameof(ProxyType));
                UpdateUseAuthentication();
            }
        }

        public string ServerAddress
        {
            get => GetValue<string>();
            set => SetValue(nameof(ServerAddress), value);
        }

        public ushort ServerPort
        {
            get => GetValue<ushort>();
            set => SetValue(nameof(ServerPort), value);
        }

        public bool BypassForLocalAddresses
        {
            get => GetValue<bool>();
            set => SetValue(nameof(BypassForLocalAddresses), value);
        }

        public bool EnableAuthentication
        {
            get => GetValue<bool>();
            set => SetValue(nameof(EnableAuthentication), value, UpdateUseAuthentication);
        }

        public ProxyAuthenticationMode AuthenticationMode
        {
            get => GetValue<ProxyAuthenticationMode>();
            set => SetValue(nameof(AuthenticationMode), value);
        }

        public string UserAccount
        {
            get => GetValue<string>();
            set => SetValue(nameof(UserAccount), value, () => RaisePropertyChanged(nameof(IsEmptyUserAccount)));
        }

        public SecureString UserPassword
        {
            get => _password;
            set
            {
                using (SuppressValuesTracing())
                {
                    _password = value ?? new SecureString();
                    // Clearing first replaces the stored bytes instead of appending to the old password.
                    ChangeModel(s =>
                    {
                        s.Proxy.UserPassword.Value.Clear();
                        s.Proxy.UserPassword.Value.AddRange(_passwordEncryptor.EncryptBinary(_password));
                    });
                }

                RaisePropertyChanged(nameof(UserPassword));
                IsEmptyUserPassword = _password.Length == 0;
            }
        }

        /// <summary>Credentials are asked for while authentication is on and a proxy is used.</summary>
        public bool UseAuthentication
        {
            get => _useAuthentication;
            private set => SetProperty(ref _useAuthentication, value);
        }

        public bool IsEmptyUserAccount => string.IsNullOrEmpty(UserAccount);

        public bool IsEmptyUserPassword { get; private set; }

        public virtual bool CanCommit => !UseAuthentication || (!IsEmptyUserAccount && !IsEmptyUserPassword);

        /// <summary>False where a light agent limits the proxy settings (KES).</summary>
        public virtual bool IsNotLimitedByLightAgent => true;

        public ICommand ShowProxyOnlineHelp { get; protected set; }

        /// <summary>Shows whether the account is missing (the dialog checks both fields before it confirms).</summary>
        public void ValidateUserAccount() => RaisePropertyChanged(nameof(IsEmptyUserAccount));

        public void ValidateUserPassword() => RaisePropertyChanged(nameof(IsEmptyUserPassword));

        protected void UpdateUseAuthentication()
        {
            UseAuthentication = EnableAuthentication && ProxyType != ProxyType.NoProxy;
            RaisePropertyChanged(nameof(CanCommit));
        }

        private bool UseProxy
        {
            get => GetValue<bool>();
            set => SetValue(nameof(UseProxy), value);
        }

        private bool AutoDetectSettings
        {
            get => GetValue<bool>();
            set => SetValue(nameof(AutoDetectSettings), value);
        }
    }
}
