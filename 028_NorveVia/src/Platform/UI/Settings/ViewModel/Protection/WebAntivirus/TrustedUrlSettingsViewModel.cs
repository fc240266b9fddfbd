/*
 * Exposes the trusted-URL option of the web-protection Settings and a command that opens the
 * trusted URL list, only when the product type reports IsDaldarioProtectionPluginAvailable. In
 * that case the settings are held in a Some option, SkipTrafficFromTrustedUrlList is bound, and
 * Activate and Deactivate attach and detach the change handlers; otherwise the option is None,
 * Model returns null and the property reads as false. Running the command first switches skipping
 * on when that field is not Mandatory, then hands a committable transaction on the settings to the
 * view launcher together with the deferred-changes view model.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.WebAntiVirus.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings;

    public sealed class TrustedUrlSettingsViewModel : LockedPolicyBindableViewModel<Settings>, IActivationAware
    {
        /// <summary>
        /// Some exactly when IsAvailable is true; Activate, Deactivate and CanShowTrustedUrls test
        /// IsAvailable before reading Value.
        /// </summary>
        private readonly Option<IConfigurableValue<Settings>> _settings;
        private readonly IDefferedChangesViewModel _defferedChangesViewModel;
        private readonly IWebAntiVirusViewLauncher _viewLauncher;

        public TrustedUrlSettingsViewModel(
            ProductType productType,
            IConfigurableValue<Settings> settings,
            ISettings<Settings> settingsMonitor,
            IDefferedChangesViewModel defferedChangesViewModel,
            IWebAntiVirusViewLauncher viewLauncher)
        {
            // Checked even though settings is kept only when the feature is available.
            Guard.ArgumentIsNotNull(settings);

            _defferedChangesViewModel = defferedChangesViewModel.EnsureArgumentIsNotNull();
            _viewLauncher = viewLauncher.EnsureArgumentIsNotNull();

            // Decided once; the binding, the event subscriptions and the command's availability
            // all depend on it.
            IsAvailable = productType.IsDaldarioProtectionPluginAvailable();

            if (IsAvailable)
            {
                _settings = Option.Some(settings);

                // Registered only in the available case, so GetValueOrDefault must not call
                // GetValue when the option is None.
                this.Bind<bool>(
                    nameof(SkipTrafficFromTrustedUrlList),
                    s => s.TrustedUrlSettings.SkipTrafficFromTrustedUrlList.Value,
                    value => settingsMonitor.Apply(s => s.TrustedUrlSettings.SkipTrafficFromTrustedUrlList.Value = value));
            }
            else
            {
                _settings = Option<IConfigurableValue<Settings>>.None;
            }

            // CanShowTrustedUrls reads SkipTrafficFromTrustedUrlList and its Mandatory flag, so
            // whether the command can run follows those values.
            ShowTrustedUrlsCommand = new DelegateCommand(ShowTrustedUrls, CanShowTrustedUrls);
        }

        #region Properties

        public ICommand ShowTrustedUrlsCommand { get; }

        public bool IsAvailable { get; }

        public bool SkipTrafficFromTrustedUrlList
        {
            // Reads false when the feature is unavailable, because no binding exists for this name
            // then.
            get => GetValueOrDefault<bool>(nameof(SkipTrafficFromTrustedUrlList), false);
            set => SetValue(nameof(SkipTrafficFromTrustedUrlList), value);
        }

        #endregion

        #region IActivationAware

        public void Activate()
        {
            if (IsAvailable)
            {
                _settings.Value.ValueChanged += OnValueChanged;
                _settings.Value.Configured += OnConfigured;
            }

            // Raised even when unavailable, so the view picks up the default values.
            RaiseAllPropertiesChanged();
        }

        public void Deactivate()
        {
            if (IsAvailable)
            {
                _settings.Value.ValueChanged -= OnValueChanged;
                _settings.Value.Configured -= OnConfigured;
            }
        }

        #endregion

        #region LockedPolicyBindableViewModel

        protected override Settings Model
        {
            // Null when the feature is unavailable.
            get => _settings.HasValue ? _settings.Value.Value : null;
        }

        protected override void ChangeModel(Action<Settings> change) => ApplyChanges(change);

        #endregion

        private void ShowTrustedUrls()
        {
            // Turns skipping on before opening the list unless the setting is Mandatory, in which
            // case its locked value is left as is.
            if (!_settings.Value.Value.TrustedUrlSettings.SkipTrafficFromTrustedUrlList.Mandatory)
            {
                SkipTrafficFromTrustedUrlList = true;
            }

            // Each run begins a new committable transaction on the settings and passes it to the
            // launcher with the deferred-changes view model.
            _viewLauncher.ShowWebAntivirusTrustedUrls(_settings.Value.BeginCommitableTransaction(), _defferedChangesViewModel);
        }

        private bool CanShowTrustedUrls()
        {
            // Unavailable gives false; available with skipping on gives true; available with
            // skipping off gives true only if the setting is not Mandatory, since ShowTrustedUrls
            // can then switch it on. IsAvailable is tested first so the option is not read when
            // None.
            return IsAvailable && (SkipTrafficFromTrustedUrlList ||
                                   !_settings.Value.Value.TrustedUrlSettings.SkipTrafficFromTrustedUrlList.Mandatory);
        }

        private void OnValueChanged(Settings _, Settings __) => RaiseAllPropertiesChanged();
        private void OnConfigured() => RaiseAllPropertiesChanged();

        /// <summary>
        /// Returns defaultValue when no settings are held instead of reading a property that was
        /// never bound.
        /// </summary>
        private TValue GetValueOrDefault<TValue>(string propertyName, TValue defaultValue = default)
            => _settings.HasValue ? GetValue<TValue>(propertyName) : defaultValue;

        private void ApplyChanges(Action<Settings> change)
        {
            // Do runs the change only when the option holds settings; the refresh happens either
            // way.
            _settings.Do(settings => settings.Configure(change));
            RaiseAllPropertiesChanged();
        }
    }
}
