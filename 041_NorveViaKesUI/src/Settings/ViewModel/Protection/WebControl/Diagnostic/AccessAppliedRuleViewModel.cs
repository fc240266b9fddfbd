/*
 * Copies the name and verdict of one applied access rule from a test result into read-only
 * properties at construction time; the guard checks that the rule is not null before anything is
 * copied.
 */
using NorveVia.Kes.UI.WebControl.Service;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.Diagnostic
{
	public class AccessAppliedRuleViewModel
	{
		public string Name { get; }

		public Verdict Verdict { get; }

		public AccessAppliedRuleViewModel(TestAccessAppliedRule accessAppliedRule)
		{
			Guard.ArgumentIsNotNull(accessAppliedRule, null, "accessAppliedRule");
			Name = accessAppliedRule.Name;
			Verdict = accessAppliedRule.Verdict;
		}
	}
}
