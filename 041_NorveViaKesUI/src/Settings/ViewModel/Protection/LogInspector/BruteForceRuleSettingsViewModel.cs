/*
 * Exposes the brute-force rule of the log-inspection settings as three bindable properties. The
 * constructor caches the rule from the shared settings value and binds each property name to one
 * field of that rule. Whenever the settings value changes, it re-reads the rule and notifies every
 * property. Each setter first stores the value in the view model and then writes the same value
 * into the settings through Configure, so the display and the pending settings stay in step.
 */
using NorveVia.Kes.UI.Settings.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Settings.ViewModel.Common;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
    public sealed class BruteForceRuleSettingsViewModel : LockedPolicyBindableViewModel<BruteForceRule>
    {
        private readonly ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings> _settings;
        private BruteForceRule _bruteForceRuleSettings;

        public BruteForceRuleSettingsViewModel(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings> settings) : base(nameof(LogInspector))
        {
            _settings = Guard.EnsureArgumentIsNotNull(settings, nameof(settings));
            _bruteForceRuleSettings = _settings.Value.PredefinedRules.BruteForce;
            // The cached rule is re-read here rather than kept, so Model always points at the rule
            // inside the current settings value; every property is then notified so bound controls
            // show the new values.
            _settings.ValueChanged += (_, __) =>
            {
                _bruteForceRuleSettings = _settings.Value.PredefinedRules.BruteForce;
                RaiseAllPropertiesChanged();
            };

            // Each Bind pairs a property name with a selector into the rule, and GetValue in the
            // getters reads through that pairing.
            Bind(nameof(AttemptsCount), s => s.CountFailure.Value);
            Bind(nameof(IsEnabled), s => s.Enable.Value);
            Bind(nameof(AttemptsPeriodInSeconds), s => s.PeriodSecond.Value);
        }

        public bool IsEnabled
        {
            get => GetValue<bool>();
            set
            {
                SetValue(value);
                // Configure records the change in the shared settings; without it the edit would
                // stay in the view model and never reach the settings.
                _settings.Configure(s => s.PredefinedRules.BruteForce.Enable.Value = value);
            }
        }

        public uint AttemptsCount
        {
            get => GetValue<uint>();
            set
            {
                SetValue(value);
                _settings.Configure(s => s.PredefinedRules.BruteForce.CountFailure.Value = value);
            }
        }

        public uint AttemptsPeriodInSeconds
        {
            get => GetValue<uint>();
            set
            {
                SetValue(value);
                _settings.Configure(s => s.PredefinedRules.BruteForce.PeriodSecond.Value = value);
            }
        }

        /// <summary>
        /// The base class reads bound values from this rule, so it must be the one refreshed by the
        /// ValueChanged handler.
        /// </summary>
        protected override BruteForceRule Model => _bruteForceRuleSettings;
    }
}
