/*
 * Backs the vulnerability check setting with the password security provider: the getter always
 * reads the provider, and the setter records a statistic, applies the change, notifies that
 * settings were saved and then calls UpdateCacheAsync. A subscription to the KSN compatibility
 * settings re-raises the property whenever those settings change elsewhere. A help command opens
 * the KSN help topic.
 */
using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.General.ViewModel;
using NorveVia.Zalsalio.UI.Common.ExtendedLogging;
using NorveVia.Zalsalio.UI.Common;
using NorveVia.Zalsalio.UI.Database.Services.PasswordSecurity;
using NorveVia.Zalsalio.UI.Help;
using NorveVia.Zalsalio.UI.Services;
using NorveVia.Zalsalio.UI.Settings.CompatibilityLayer;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Settings.ViewModel;
using NorveVia.Zalsalio.UI.Statistics.UI.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Zalsalio.Ksn;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Npm;
using System;
using System.Windows.Input;

namespace NorveVia.Zalsalio.UI.B2C.Settings.ViewModel
{
    /// <summary>
    ///     ViewModel for the 'Vulnerability Check' group of settings.
    /// </summary>
    public class CompromisedCheckControlViewModel : BaseViewModel
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(ZalsalioTraceComponents.Settings, nameof(SettingsViewModel));

        private readonly IUiStatisticsSender _uiStatisticsSender;
        private readonly IPasswordSecurityProvider _passwordSecurityProvider;
        private readonly ICompatibilityLayerSettings<KsnSettings> _ksnSettings;
        private readonly Lazy<ISettingsUpdateNotifier> _settingsNotifier;

        public CompromisedCheckControlViewModel(
            ISettingsManager settingsManager,
            IUiStatisticsSender uiStatisticsSender,
            IPasswordSecurityProvider passwordSecurityProvider,
            ICompatibilitySettingsManager compatibilitySettingsManager,
            Lazy<ISettingsUpdateNotifier> settingsNotifier)
        {
            Guard.ArgumentIsNotNull(compatibilitySettingsManager, nameof(compatibilitySettingsManager));

            _uiStatisticsSender = Guard.EnsureArgumentIsNotNull(uiStatisticsSender, nameof(uiStatisticsSender));
            _passwordSecurityProvider = Guard.EnsureArgumentIsNotNull(passwordSecurityProvider, nameof(passwordSecurityProvider));
            _settingsNotifier = Guard.EnsureArgumentIsNotNull(settingsNotifier, nameof(settingsNotifier));
            // Only the KSN settings object is kept; the manager itself is not stored.
            _ksnSettings = compatibilitySettingsManager.KsnSettings;

            ShowCompromisedCheckHelpCommand = new DelegateCommand(ShowCompromisedCheckHelp);
            // Any change to these settings makes bindings re-read the flag from the provider.
            _ksnSettings.Changed += OnSettingChanged;
        }

        /// <summary>
        ///     Gets the command to display the Vulnerability Check help topic.
        /// </summary>
        public ICommand ShowCompromisedCheckHelpCommand { get; }

        /// <summary>
        ///     Gets or sets a value indicating whether the 'Vulnerability
        ///     vs known and prospective data breaches' setting is enabled or not.
        /// </summary>
        public bool IsPasswordCompromisedCheckEnabled
        {
            get => _passwordSecurityProvider.IsCompromisedPasswordCheckEnabled;
            set
            {
                // Setting the current value again does nothing: no statistic is sent and no save
                // notification is raised.
                if (_passwordSecurityProvider.IsCompromisedPasswordCheckEnabled == value)
                {
                    return;
                }

                _uiStatisticsSender.Send(
                    StatisticFieldNames.IsPasswordCompromisedCheckEnabled,
                    _passwordSecurityProvider.IsCompromisedPasswordCheckEnabled.ToString(),
                    value.ToString());

                _passwordSecurityProvider.EnableCompromisedPasswordCheck(value);
                RaisePropertyChanged(nameof(IsPasswordCompromisedCheckEnabled));
                // Lazy, so the notifier is resolved only on the first real change.
                _settingsNotifier.Value.NotifyAboutSettingsSave();

                // Called last, after the change has been applied and announced; the returned task
                // is not awaited.
                _passwordSecurityProvider.UpdateCacheAsync();
            }
        }

        private static void ShowCompromisedCheckHelp()
        {
            Tracer.TraceMethodCall();
            HelpProvider.ShowHelpTopic(HelpTopic.Ksn);
        }

        /// <summary>
        /// The handler ignores its arguments and only raises the property, so the getter fetches
        /// the current value.
        /// </summary>
        private void OnSettingChanged(object? sender, EventArgs e) => RaisePropertyChanged(nameof(IsPasswordCompromisedCheckEnabled));

    }
}
