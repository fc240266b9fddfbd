/*
 * Treats a check box as compliant only when the automation peer WPF creates for it reports a name
 * that is neither empty nor whitespace.
 */
namespace NorveVia.UI.Core.UiValidator
{
	using System.Windows.Controls;
	using System.Windows.Automation.Peers;

	/// <summary>
	/// <see href="https://www.w3.org/WAI/WCAG21/Understanding/info-and-relationships.html"/>
	/// </summary>
	public sealed class CheckBoxIsPronounceableCheck : UiValidationRuleBase<CheckBox>
	{
		protected override bool IsComplyWithRule( CheckBox checkBox )
		{
			return !string.IsNullOrWhiteSpace( UIElementAutomationPeer.CreatePeerForElement( checkBox ).GetName() );
		}
	}
}
