/*
 * Exposes the web-protection scan options of a Settings model as bindable properties. Each
 * property reads its model field through a Bind getter and writes back through
 * _settingsMonitor.Apply, while ChangeModel writes through _settings.Configure instead. Outside
 * changes are followed only between Activate and Deactivate, when ValueChanged and Configured on
 * _settings trigger a full property refresh, so those two calls must be paired. Heuristic analysis
 * is modelled by three linked properties: HeuristicLevel holds the stored level, EnableHeuristic
 * treats any level other than Low as on, and DisplayHeuristicLevel keeps the level to restore when
 * the heuristic is switched back on. Two setters are ignored unless the product type reports
 * IsYellowWmufSupported.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.Extensions;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings;

    /// <summary>
    /// The base class reads the model through the Model override and writes it through ChangeModel,
    /// both defined at the end of this class.
    /// </summary>
    public sealed class HttpsScanSettingsViewModel : LockedPolicyBindableViewModel<Settings>, IActivationAware
    {
        /// <summary>
        /// Source of the current Settings and of the change events subscribed in Activate;
        /// ChangeModel also writes through it.
        /// </summary>
        private readonly IConfigurableValue<Settings> _settings;
        /// <summary>
        /// Write path for the bound setters: each Bind setter delegate passes its assignment to
        /// Apply.
        /// </summary>
        private readonly ISettings<Settings> _settingsMonitor;

        public HttpsScanSettingsViewModel(
            IConfigurableValue<Settings> settings,
            ProductType productType,
            ISettings<Settings> settingsMonitor,
            ProductUrlProvider productUrlProvider)
        {
            // productUrlProvider is not stored; only the LearnMoreFakeShopCommand lambda captures
            // it, so checking it here makes a null fail at construction rather than when the
            // command runs.
            Guard.ArgumentIsNotNull(productUrlProvider);

            _settings = settings.EnsureArgumentIsNotNull();
            _settingsMonitor = settingsMonitor.EnsureArgumentIsNotNull();

            // Fixed for the lifetime of the instance; the CheckAdwareUrls and
            // CheckOtherSoftwareUrls setters consult it.
            IsYellowWmufSupported = productType.IsYellowWmufSupported();

            // Each Bind pairs a property name with a getter that reads the model field and a
            // setter that applies the new value through the settings monitor; the name must match
            // the one the property passes to GetValue and SetValue.
            this.Bind<bool>(
                nameof(CheckUrls), s => s.CheckLinksWithSuspiciousUrlDatabase.Value,
                value => _settingsMonitor.Apply(s => s.CheckLinksWithSuspiciousUrlDatabase.Value = value));

            this.Bind<bool>(
                nameof(CheckAdwareUrls), s => s.CheckLinksWithAdwareDatabase.Value,
                value => _settingsMonitor.Apply(s => s.CheckLinksWithAdwareDatabase.Value = value));

            this.Bind<bool>(
                nameof(CheckPages), s => s.AntiphishingSettings.CheckLinksWithPhishingUrlDatabase.Value,
                value => _settingsMonitor.Apply(s => s.AntiphishingSettings.CheckLinksWithPhishingUrlDatabase.Value = value));

            this.Bind<bool>(
                nameof(UseFakeShops), s => s.UseFakeShops.Value,
                value => _settingsMonitor.Apply(s => s.UseFakeShops.Value = value));

            // DisplayHeuristicLevel is kept in the HeuristicOnlyLevel field, apart from
            // HeuristicLevel, so the chosen level survives while the heuristic is switched off.
            this.Bind<HeuristicLevel>(
                nameof(DisplayHeuristicLevel), s => s.HeuristicOnlyLevel.Value,
                value => _settingsMonitor.Apply(s => s.HeuristicOnlyLevel.Value = value));

            // CheckOtherSoftwareUrls and UseAntiPhishingHeuristic are bound with a getter only; no
            // setter delegate writes them to the monitor here.
            this.Bind<bool>(
                nameof(CheckOtherSoftwareUrls), s => s.CheckLinksWithRiskwareDatabase.Value);

            this.Bind<bool>(
                nameof(UseAntiPhishingHeuristic), s => s.AntiphishingSettings.HeuristicEnabled.Value);

            this.Bind<HeuristicLevel>(
                nameof(HeuristicLevel), s => s.HeuristicLevel.Value,
                value => _settingsMonitor.Apply(s => s.HeuristicLevel.Value = value));

            // EnableHeuristic is tied to the HeuristicLevel field through BindLockedCheck instead
            // of a getter and setter pair.
            this.BindLockedCheck(
                nameof(EnableHeuristic), s => s.HeuristicLevel);

            // HelpLegalWebCategories is called each time the command runs, not once at
            // construction.
            LearnMoreFakeShopCommand =
                new NavigateExternalCommand(() =>
                                            WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.HelpLegalWebCategories()));
        }

        #region Properties

        public ICommand LearnMoreFakeShopCommand { get; }

        /// <summary>
        /// Assigned only in the constructor, from ProductType.
        /// </summary>
        public bool IsYellowWmufSupported { get; private set; }

        public bool CheckUrls
        {
            get => GetValue<bool>(nameof(CheckUrls));
            set => SetValue(nameof(CheckUrls), value);
        }

        public bool CheckAdwareUrls
        {
            get => GetValue<bool>(nameof(CheckAdwareUrls));
            set
            {
                // When the product type does not support it, the change is logged and dropped: the
                // model is not touched and no change notification is raised.
                if (!IsYellowWmufSupported)
                {
                    Tracer.TraceError($"WebAv: {nameof(CheckAdwareUrls)} changing is not allowed (IsYellowWmufSupported = {IsYellowWmufSupported})");
                    return;
                }

                SetValue(nameof(CheckAdwareUrls), value);
            }
        }

        public bool CheckOtherSoftwareUrls
        {
            get => GetValue<bool>(nameof(CheckOtherSoftwareUrls));
            set
            {
                // Same guard as CheckAdwareUrls.
                if (!IsYellowWmufSupported)
                {
                    Tracer.TraceError($"WebAv: {nameof(CheckOtherSoftwareUrls)} changing is not allowed (IsYellowWmufSupported = {IsYellowWmufSupported})");
                    return;
                }

                SetValue(nameof(CheckOtherSoftwareUrls), value);
            }
        }

        public bool CheckPages
        {
            get => GetValue<bool>(nameof(CheckPages));
            set => SetValue(nameof(CheckPages), value);
        }

        public bool UseFakeShops
        {
            get => GetValue<bool>(nameof(UseFakeShops));
            set => SetValue(nameof(UseFakeShops), value);
        }

        public bool UseAntiPhishingHeuristic
        {
            get => GetValue<bool>(nameof(UseAntiPhishingHeuristic));
            set => SetValue(nameof(UseAntiPhishingHeuristic), value);
        }

        public bool CanChangeEnableHeuristic
        {
            // Editable only while the HeuristicLevel setting is not marked Mandatory; the live
            // model is read on every get.
            get => !_settings.Value.HeuristicLevel.Mandatory;
        }

        public bool EnableHeuristic
        {
            // Any level other than Low counts as enabled; there is no separate on/off field.
            get => HeuristicLevel != HeuristicLevel.Low;
            set
            {
                // Without this check, setting true while already on would overwrite a current
                // non-Low level with DisplayHeuristicLevel.
                if (EnableHeuristic == value)
                {
                    return;
                }

                // Turning on restores the level kept in DisplayHeuristicLevel, turning off stores
                // Low. If DisplayHeuristicLevel is itself Low, turning on leaves EnableHeuristic
                // false.
                HeuristicLevel = value ? DisplayHeuristicLevel : HeuristicLevel.Low;
            }
        }

        public HeuristicLevel DisplayHeuristicLevel
        {
            get => GetValue<HeuristicLevel>(nameof(DisplayHeuristicLevel));
            set
            {
                // Choosing a display level also applies it as the active level, so picking any
                // level other than Low turns the heuristic on.
                SetValue(nameof(DisplayHeuristicLevel), value);
                HeuristicLevel = value;

                // Raised unconditionally, because the HeuristicLevel setter skips its
                // notifications when the active level already equalled value.
                RaisePropertyChanged(nameof(EnableHeuristic));
                RaisePropertyChanged(nameof(DisplayHeuristicLevel));
            }
        }

        public HeuristicLevel HeuristicLevel
        {
            get => GetValue<HeuristicLevel>(nameof(HeuristicLevel));
            set
            {
                // SetValue reports whether the stored value changed; on no change the dependent
                // notifications are skipped.
                if (!SetValue(nameof(HeuristicLevel), value))
                {
                    return;
                }

                // EnableHeuristic is computed from HeuristicLevel, so it is notified here together
                // with DisplayHeuristicLevel.
                RaisePropertyChanged(nameof(EnableHeuristic));
                RaisePropertyChanged(nameof(DisplayHeuristicLevel));
                RaisePropertyChanged(nameof(HeuristicLevel));
            }
        }

        #endregion

        #region IActivationAware

        /// <summary>
        /// Subscribes to model changes and refreshes every property, since changes made while
        /// inactive were not observed. Must be paired with Deactivate: a second Activate would
        /// attach each handler again and refresh twice per change.
        /// </summary>
        public void Activate()
        {
            _settings.ValueChanged += OnValueChanged;
            _settings.Configured += OnConfigured;
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Detaches the handlers added in Activate; outside changes are not reflected again until
        /// the next Activate.
        /// </summary>
        public void Deactivate()
        {
            _settings.ValueChanged -= OnValueChanged;
            _settings.Configured -= OnConfigured;
        }

        #endregion

        #region LockedPolicyBindableViewModel

        protected override Settings Model
        {
            get => _settings.Value;
        }

        /// <summary>
        /// Writes through _settings.Configure rather than the settings monitor used by the bound
        /// setters, then refreshes all properties because the change may touch any field.
        /// </summary>
        protected override void ChangeModel(Action<Settings> change)
        {
            _settings.Configure(change);
            RaiseAllPropertiesChanged();
        }

        #endregion

        /// <summary>
        /// Both events are handled alike: the old and new Settings arguments are ignored and every
        /// property is re-read from Model.
        /// </summary>
        private void OnValueChanged(Settings _, Settings __) => RaiseAllPropertiesChanged();
        private void OnConfigured() => RaiseAllPropertiesChanged();
    }
}
