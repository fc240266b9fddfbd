/*
 * Edits application control settings. Boolean UI properties are mapped onto stored enum values,
 * and the editing of message templates is locked when the policy marks them mandatory. Enabling
 * module control takes effect only after the user confirms. Commit checks for a configuration in
 * which every whitelist rule is disabled while default deny is active outside test mode. In that
 * case it raises a confirmation request instead of committing. Otherwise it defers to the base
 * commit.
 */
using System.Linq;
using NorveVia.Kes.UI.MessageTemplates;
using NorveVia.Kes.UI.MessageTemplates.Interaction;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Reporting.Interaction;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Reporting.ViewModel.Reports;
using NorveVia.Kis.UI.Reporting.ViewModel.Settings;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Settings;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Reports.ModelInterfaces;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
	public sealed partial class EnterpriseApplicationControlSettingsViewModel
		: CompatibilityLayerSettingsViewModel<Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Settings>
	{
		#region [Base overrides]

		public override SettingsType SettingsType => SettingsType.KesUserSettingsOrPolicySettings;

		#endregion

		#region [Properties]

		public bool DefaultDenyMode
		{
			get { return GetValue<bool>(nameof(DefaultDenyMode)); }
			set { SetValue(nameof(DefaultDenyMode), value); }
		}

		public bool IsTestMode
		{
			// True only when the stored value is Enabled, and the setter writes only Enabled or
			// Disabled.
			get { return GetValue<TestMode>(nameof(IsTestMode)) == TestMode.Enabled; }
			set { SetValue(nameof(IsTestMode), value ? TestMode.Enabled : TestMode.Disabled); }
		}

		public bool ModuleControlEnabled
		{
			// Any stored mode other than Disabled counts as enabled, including UpdateSettings.
			get { return GetValue<ModuleControlMode>(nameof(ModuleControlEnabled)) != (ModuleControlMode.Disabled); }
			set
			{
				if (value)
				{
					// The value is stored only if the confirmation is accepted. Cancelling leaves
					// the stored mode unchanged.
					ModuleControlEnabledConfirmation.Raise(() => SetValue(nameof(ModuleControlEnabled), ModuleControlMode.UpdateSettings));
				}
				else
				{
					// Disabling needs no confirmation and is written immediately.
					SetValue(nameof(ModuleControlEnabled), ModuleControlMode.Disabled);
				}
			}
		}

		public bool IsStrictSignatureCheckEnabled
		{
			get => GetValue<bool>(nameof(IsStrictSignatureCheckEnabled));
			set => SetValue(nameof(IsStrictSignatureCheckEnabled), value);
		}

		public bool DenyMessageTemplateIsReadonly
		{
			// Read straight from Settings, not through GetValue, so it reflects the settings
			// object itself.
			get => Settings.MessageTemplates.MessageDeny.Mandatory;
		}

		public string DenyMessageTemplate
		{
			get { return GetValue<string>(nameof(DenyMessageTemplate)); }
			set { SetValue(nameof(DenyMessageTemplate), value); }
		}

		public bool ComplainMessageTemplateIsReadonly
		{
			// Locked if any one of the body, recipient or subject parts is mandatory.
			get =>
				Settings.MessageTemplates.ComplainBody.Mandatory ||
				Settings.MessageTemplates.ComplainRecipient.Mandatory ||
				Settings.MessageTemplates.ComplainSubject.Mandatory;
		}

		public string ComplainMessageTemplate
		{
			get { return GetValue<string>(nameof(ComplainMessageTemplate)); }
			set { SetValue(nameof(ComplainMessageTemplate), value); }
		}

		public string ComplainSubject
		{
			get { return GetValue<string>(nameof(ComplainSubject)); }
			set { SetValue(nameof(ComplainSubject), value); }
		}

		public string ComplainRecipient
		{
			get { return GetValue<string>(nameof(ComplainRecipient)); }
			set { SetValue(nameof(ComplainRecipient), value); }
		}

		#endregion

        

        public override void Commit()
        {
            // In this branch base.Commit is not called at all, so nothing is saved here.
            if (AllBlackListRulesDisabled())
            {
                BlacklistRulesDisabledConfirmationRequest.Raise(new InteractionObject());
            }
            else
            {
              base.Commit(); 
            }
        }

		private void ShowMessageTemplate(IMessageTemplate messageTemplate)
		{
			_messageTemplatesViewLauncher.ShowMessageTemplateEditorPage(
				messageTemplate,
				(messageTemplate as EditTemplateAction)?.NavigationParameters?.Invoke());
		}

		private bool AllBlackListRulesDisabled()
		{
            bool isComponentEnabled = IsEnabled;
            // All four must hold. Example: component enabled, DefaultDenyMode on, test mode off
            // and all rules disabled gives true. Turning test mode on gives false, and the commit
            // proceeds normally.
            var allBlacklistRulesDisabled = isComponentEnabled && DefaultDenyMode && !IsTestMode && CheckAllWhiteListRulesDisabled();
            Tracer.TraceMethodInfo($"{allBlacklistRulesDisabled}, isComponentEnabled = {isComponentEnabled}");

            return allBlacklistRulesDisabled;
        }

        private bool CheckAllWhiteListRulesDisabled()
		{
			// All returns true for an empty rule list, so default deny with no whitelist rules
			// also raises the confirmation.
			bool allBlackListRulesDisabled = Settings.WhiteListRules.Value.All(rule => rule.State == RuleState.Disabled);
            Tracer.TraceMethodInfo($" rules disabled: [{allBlackListRulesDisabled}]");
            return allBlackListRulesDisabled;
        }
    }
}
