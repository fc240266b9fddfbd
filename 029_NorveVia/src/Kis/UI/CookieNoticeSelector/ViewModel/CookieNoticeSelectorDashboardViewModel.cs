/*
 * Exposes the cookie notice selector on/off switch for the dashboard, backed by a settings object
 * and a product feature. Setting IsEnabled writes the setting and applies it at once through an
 * aggregate builder. Reading it returns false while the feature is hidden. Activate subscribes to
 * settings and feature events and syncs visibility straight away. Deactivate removes exactly those
 * handlers, so the two calls must come in pairs.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using System;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.CookieNoticeSelector.ViewModel
{
    public sealed class CookieNoticeSelectorDashboardViewModel : BaseViewModel, IActivationAware
    {
        public CookieNoticeSelectorDashboardViewModel(IProductFeaturesProvider productFeaturesProvider, ISettingsManager settingsManager, ISettingsApplier settingsApplier)
        {
            Guard.ArgumentIsNotNull(productFeaturesProvider);
            Guard.ArgumentIsNotNull(settingsManager);

            // Only the applier is kept; the provider and manager are used just in this
            // constructor.
            _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier);

            _settings = settingsManager.CookieNoticeSelectorSettings;
            _settings.IsBulkApply = true;

            _cookieNoticeFeature = productFeaturesProvider.GetFeatureById(FeatureId.CookieNoticeSelector);
        }

        public bool IsEnabled
        {
            // The setter raises no change notification itself; bindings see the new value only
            // through OnSettingsChanged, and only while activated.
            set
            {
                _settings.Enabled = value;

                _settingsApplier
                    .MakeAggregateBuilder()
                    .AddSettings(_settings)
                    .Build()
                    .ApplySettings();
            }
            get
            {
                // A hidden feature always reads as disabled, whatever the stored setting says.
                return IsVisible && _settings.Enabled;
            }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            private set { SetProperty(ref _isVisible, value); }
        }

        public void Activate()
        {
            _settings.Changed += OnSettingsChanged;
            _settings.HasChangesChanged += OnSettingsChanged;

            _cookieNoticeFeature.StateChanged += OnCookieNoticeStateChanged;
            // Called directly with null arguments to copy the current feature visibility; the
            // handler ignores its arguments.
            OnCookieNoticeStateChanged(null, null);
        }

        public void Deactivate()
        {
            _settings.Changed -= OnSettingsChanged;
            _settings.HasChangesChanged -= OnSettingsChanged;

            _cookieNoticeFeature.StateChanged -= OnCookieNoticeStateChanged;
        }

        private void OnCookieNoticeStateChanged(object sender, EventArgs e)
        {
            IsVisible = _cookieNoticeFeature.IsVisible;
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            // Both settings events lead here, and each raises a notification for IsEnabled.
            RaisePropertyChanged(nameof(IsEnabled));
        }

        private bool _isVisible;
        private readonly IProductFeature _cookieNoticeFeature;
        private readonly ISettingsApplier _settingsApplier;
        private readonly Kis.UI.Services.Settings.CookieNoticeSelectorSettings _settings;
    }
}
