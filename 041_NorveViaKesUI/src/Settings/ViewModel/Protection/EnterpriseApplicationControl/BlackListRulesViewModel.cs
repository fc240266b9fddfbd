/*
 * Blacklist variant of the shared rule-list view model: it reads rules and the mandatory flag from
 * the settings' BlackListRules and reports IsWhiteList as false. When a rule item's Status
 * changes, the new state is written into the item's own rule and into the matching rule inside the
 * committable settings.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Extensions;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl;

using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Settings;

public sealed class BlackListRulesViewModel : ListRulesViewModel
{
	public override bool IsWhiteList { get; } = false;

	public BlackListRulesViewModel(BackNavigationService backNavigationService, IPasswordAllowanceChecker passwordAllowanceChecker, ICommitableConfigurableValue<Settings> settings, IInternalEacViewLauncher viewLauncher)
		: base(backNavigationService, passwordAllowanceChecker, settings, viewLauncher)
	{
	}

	protected override IList<Rule> GetRulesList(Settings settings)
	{
		return Guard.EnsureArgumentIsNotNull(settings, null, "settings").BlackListRules.Value;
	}

	protected override bool IsReadOnlyList(Settings settings)
	{
		// The list cannot be edited when the blacklist rules are marked Mandatory.
		return Guard.EnsureArgumentIsNotNull(settings, null, "settings").BlackListRules.Mandatory;
	}

	protected override void OnItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<Items.RuleItemViewModel> e)
	{
        #pragma warning disable format
		base.OnItemPropertyChanged(sender, e);
		if (e.PropertyName == "Status")
		{
			RuleState state = e.Item.Status.ToRuleState();
			// The copy is taken before State is overwritten, so the lookup inside Configure
			// compares against the rule as it was.
			Rule originalRule = e.Item.OriginalRule.DeepCopy();
			e.Item.OriginalRule.State = state;
			Settings.Configure(
                delegate(Settings s)
                {
                    // Configure supplies its own settings instance, so the list is fetched from
                    // that instance rather than from the item.
                    IList<Rule> rulesList = GetRulesList(s);
                    // Only the first equal rule gets the new state; if none matches, the settings
                    // are left unchanged.
                    Rule rule = rulesList.FirstOrDefault((Rule r) => r.Equals(originalRule));
                    if (rule != null)
					{
						rule.State = state;
					}
				});
		}
        #pragma warning restore format
	}
}
