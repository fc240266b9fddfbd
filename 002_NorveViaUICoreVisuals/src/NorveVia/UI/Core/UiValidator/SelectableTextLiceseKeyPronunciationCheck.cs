/*
 * Checks that a selectable text whose value has the license-key shape carries an automation name
 * spelling the key symbol by symbol. Any other text passes.
 */
namespace NorveVia.UI.Core.UiValidator
{
	using NorveVia.UI.Framework.UiKit.Controls;
	using NorveVia.UI.Framework.Extensions.Strings;
	using System;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Automation;

	public sealed class SelectableTextLiceseKeyPronunciationCheck : UiValidationRuleBase<SelectableText>
	{
		private const string LicenseKeyPattern = "\\A[0-9, a-f, A-F]{8}(-[0-9, a-f, A-F]{4}){3}-[0-9, a-f, A-F]{12}$";

		protected override bool IsComplyWithRule( SelectableText selectableText )
		{
			// Example: "ab" aggregates to "a b", and hyphens are spaced the same way. The result
			// must equal AutomationProperties.Name, ignoring case. Empty or non-matching text
			// returns true.
			return selectableText.Text.IsNotNullOrEmpty() && Regex.IsMatch( selectableText.Text, LicenseKeyPattern )
				? string.Equals(
					selectableText.Text.Aggregate( new StringBuilder(), ( result, symbol ) => result.Append( $"{( ( result.Length == 0 ) ? string.Empty : " " )}{symbol}" ), result => result.ToString() ),
					AutomationProperties.GetName( selectableText ),
					StringComparison.OrdinalIgnoreCase )
				: true;
		}
	}
}
