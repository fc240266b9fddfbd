/*
 * Presents one log inspector predefined rule, chosen by PredefinedRuleType, as an enable flag
 * together with its lock state. GetPredefinedRuleSettings maps the type to the matching rule in a
 * PredefinedRules set. The constructor and the ValueChanged handler both use this mapping to
 * refresh the rule returned as Model. The IsEnabled setter resolves the rule again inside
 * Configure against the instance being configured, instead of using the cached Model.
 */
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
	using Settings = global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings;

	public sealed class PredefinedRuleViewModel : LockedPolicyBindableViewModel<PredefinedRule>
	{
		public PredefinedRuleViewModel(ICommitableConfigurableValue<Settings> settings, PredefinedRuleType ruleType)
			: base("LogInspector")
		{
			this._settings = settings;
			this.PredefinedRuleType = ruleType;
			this._predefinedRuleSettings = this.GetPredefinedRuleSettings(this.PredefinedRuleType, this._settings.Value.PredefinedRules);
			// A type without a mapping yields null, and this guard rejects it.
			Guard.IsNotNull(this._predefinedRuleSettings, $"Unknown predefined rule type: {ruleType}");
			// On every settings change the rule is looked up again and all properties are raised,
			// so IsEnabled and IsUnlocked are read afresh.
			this._settings.ValueChanged += delegate(Settings oldValue, Settings _)
			{
				this._predefinedRuleSettings = this.GetPredefinedRuleSettings(this.PredefinedRuleType, this._settings.Value.PredefinedRules);
				Guard.IsNotNull(this._predefinedRuleSettings, $"Unknown predefined rule type: {ruleType}");
				base.RaiseAllPropertiesChanged();
			};
			Bind("IsEnabled", (PredefinedRule s) => s.Enable.Value, null);
		}

		public PredefinedRuleType PredefinedRuleType { get; }

		public bool IsEnabled
		{
			get
			{
				return this.GetValue<bool>("IsEnabled");
			}
			set
			{
				this.SetValue<bool>("IsEnabled", value, null);
				this._settings.Configure(delegate(Settings s)
				{
					// The lookup uses s, so the new flag is written to the settings instance that
					// Configure passes in.
					PredefinedRule predefinedRule = this.GetPredefinedRuleSettings(this.PredefinedRuleType, s.PredefinedRules);
					Guard.IsNotNull(predefinedRule, $"Unknown predefined rule type: {this.PredefinedRuleType}");
					predefinedRule.Enable.Value = value;
				});
			}
		}

		public bool IsUnlocked
		{
			get
			{
				// The lock state is the one recorded for the IsEnabled binding.
				return base.IsUnlockedProperty("IsEnabled");
			}
		}

		protected override PredefinedRule Model
		{
			get
			{
				return this._predefinedRuleSettings;
			}
		}

		/// <summary>
		/// Five rule types are mapped; any other value returns null, which every caller checks with
		/// a guard.
		/// </summary>
		private PredefinedRule GetPredefinedRuleSettings(PredefinedRuleType ruleType, PredefinedRules rules)
		{
			PredefinedRule result;
			switch (ruleType)
			{
			case PredefinedRuleType.ChangesPrivilegedAdmGroup:
				result = rules.ChangesPrivilegedAdmGroup;
				break;
			case PredefinedRuleType.ExplicitCredentialsDetected:
				result = rules.ExplicitCredentialsDetected;
				break;
			case PredefinedRuleType.NewServiceInstalled:
				result = rules.NewServiceInstalled;
				break;
			case PredefinedRuleType.PossibleKerberosForged:
				result = rules.PossibleKerberosForged;
				break;
			case PredefinedRuleType.WindowsEventLogAbuse:
				result = rules.WindowsEventLogAbuse;
				break;
			default:
				result = null;
				break;
			}
			return result;
		}

		private readonly ICommitableConfigurableValue<Settings> _settings;

		private PredefinedRule _predefinedRuleSettings;
	}
}
