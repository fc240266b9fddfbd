/*
 * KES proxy settings page that keeps two authentication fields in step: the extended
 * AuthenticationTypeEx and the older AuthenticationType. Setting AuthenticationMode writes the
 * extended field and then mirrors a mapped value into the legacy field. UseAuthentication is
 * recomputed after the constructor binds its fields and after every change of authentication mode
 * or proxy type. CanCommit then blocks a commit while authentication is in use and either the
 * account or the password is empty. A separate command opens a help link, and
 * IsNotLimitedByLightAgent follows whether KSVLA was available when the view model was built.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Network;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Network
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    /// <summary>
    /// KES specific proxy settings viewmodel
    /// </summary>
    public sealed class KesProxySettingsViewModel : ProxySettingsViewModel
    {
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly KesOpenUrlService _openUrlService;
        /// <summary>
        /// Read once in the constructor and never refreshed, so IsNotLimitedByLightAgent keeps that
        /// value for the view model's lifetime.
        /// </summary>
        private readonly bool _isKsvlaAvailable;


        /// <summary>
        /// Initializes a new instance of the <see cref="KesProxySettingsViewModel"/> class.
        /// </summary>
        /// <param name="settings">Application settings.</param>
        /// <param name="passwordEncryptor">Password encryptor.</param>
        /// <param name="ksvlaAvailabilityService">KSVLA availability service</param>
        /// <param name="productUrlProvider">What the name says.</param>
        /// <param name="openUrlService">OpenUrlService.</param>
        public KesProxySettingsViewModel(
            ICommitableConfigurableValue<Settings> settings,
            IPasswordCrypt passwordEncryptor,
            IKsvlaAvailabilityService ksvlaAvailabilityService,
            ProductUrlProvider productUrlProvider,
            KesOpenUrlService openUrlService)
            : base(settings, passwordEncryptor)
        {
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService, nameof(openUrlService));

            _isKsvlaAvailable = Guard.EnsureArgumentIsNotNull(ksvlaAvailabilityService, nameof(ksvlaAvailabilityService)).IsKsvlaAvailable;

            // Has no can-execute condition, so the help command is always enabled.
            ShowProxyOnlineHelp = new DelegateCommand(ShowProxyOnline);
            // Binds the property name to the extended field, so GetValue and SetValue for
            // AuthenticationMode go through s.Proxy.AuthenticationTypeEx.
            Bind(nameof(AuthenticationMode), s => s.Proxy.AuthenticationTypeEx.Value);
            // The legacy field gets its own binding so the mapped value written by the
            // AuthenticationMode setter is stored in the settings model.
            Bind(nameof(OldAuthenticationMode), s => s.Proxy.AuthenticationType.Value);
            // Runs once after both bindings exist, so the initial state reflects the loaded
            // settings before any setter fires.
            UpdateUseAuthentication();
        }

        /// <inheritdoc />
        public new ProxyAuthenticationModeEx AuthenticationMode
        {
            get => GetValue<ProxyAuthenticationModeEx>(nameof(AuthenticationMode));
            set
            {
                // Order matters: the new mode is stored first, so UseAuthentication is computed
                // from it, and only then is the legacy field overwritten.
                SetValue(nameof(AuthenticationMode), value);
                UpdateUseAuthentication();
                // For example, choosing Digest stores Digest in the extended field and Digest in
                // the legacy one.
                OldAuthenticationMode = GetOldProxyAuthenticationMode(value);
            }
        }

        /// <inheritdoc />
        public override ProxyType ProxyType
        {
            get => base.ProxyType;
            set
            {
                // Authentication can depend on the proxy type, so it is recomputed after the base
                // setter stores the new type.
                base.ProxyType = value;
                UpdateUseAuthentication();
            }
        }

        /// <inheritdoc />
        public override bool CanCommit => base.CanCommit && (!UseAuthentication
            || (!IsEmptyUserAccount && !IsEmptyUserPassword));

        /// <summary>
        /// Private mirror of the legacy field; only the AuthenticationMode setter writes to it.
        /// </summary>
        private ProxyAuthenticationMode OldAuthenticationMode
        {
            get => GetValue<ProxyAuthenticationMode>(nameof(OldAuthenticationMode));
            set => SetValue(nameof(OldAuthenticationMode), value);

        }

        /// <inheritdoc />
        public override bool IsNotLimitedByLightAgent => !_isKsvlaAvailable;


        private void ShowProxyOnline()
        {
            // The URL comes from the product URL provider, and the class name is passed along with
            // it to the open service.
            var url = _productUrlProvider.SettingsAdditionalNetworkProxyLightAgentHint();
            _openUrlService.OpenUrl(url, nameof(KesProxySettingsViewModel));
        }

        private static ProxyAuthenticationMode GetOldProxyAuthenticationMode(ProxyAuthenticationModeEx newMode)
        {
            // The five named modes map to their counterparts of the same name; any other value,
            // including a mode with no legacy counterpart, falls back to Ntlm instead of failing.
            return newMode switch
            {
                ProxyAuthenticationModeEx.Invalid => ProxyAuthenticationMode.Invalid,
                ProxyAuthenticationModeEx.Basic => ProxyAuthenticationMode.Basic,
                ProxyAuthenticationModeEx.Digest => ProxyAuthenticationMode.Digest,
                ProxyAuthenticationModeEx.Ntlm => ProxyAuthenticationMode.Ntlm,
                ProxyAuthenticationModeEx.NegotiateNtlm => ProxyAuthenticationMode.NegotiateNtlm,
                _ => ProxyAuthenticationMode.Ntlm // use default value instead assert hang
            };
        }
    }
}
