namespace NorveVia.UI.Core.UiValidator
{
	using NorveVia.UI.Framework.Extensions.Strings;
	using NorveVia.UI.Framework.UiKit.Controls;
	using System.Windows;
	using System.Windows.Automation;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;

	/// <summary>
	/// Only these exact runtime types are checked; subclasses of Button and the others are not.
	/// </summary>
	public sealed class ButtonsWithIconsToolTipExistenceCheck() : UiValidationRuleBaseForSeveralDependencyObjects( [
			typeof(Button),
			typeof(BigButton),
			typeof(ToggleButton),
			typeof(TabMenuItem),
			typeof(SmallButton) ] )
	{
		protected override bool IsComplyWithRule( DependencyObject dependencyObject )
		{
			// AutomationProperties.Name or HelpText describes the control
			if ( !AutomationProperties.GetName( dependencyObject ).IsNullOrWhiteSpace()
				|| !AutomationProperties.GetHelpText( dependencyObject ).IsNullOrWhiteSpace() )
			{
				return true;
			}

			// A whitespace-only string content falls through to the tooltip check. A ToolTip whose
			// content is a visual rather than a string fails. Any other non-visual content passes,
			// because its text is shown.
			return dependencyObject is ContentControl controlInstance
				// NOTE! we do not check disabled controls as they mostly do not have tooltips.
				&& ( controlInstance.IsEnabled is false
					|| controlInstance.Content switch
					{
						// Skipping buttons with string content, meaning the text is displayed on the button
						string text when !string.IsNullOrWhiteSpace( text ) => true,
						not null and not DependencyObject => true,
						// Tooltip is not set or empty string
						_ => controlInstance.ToolTip switch
						{
							string toolTip => !string.IsNullOrWhiteSpace( toolTip ),
							ToolTip { Content: string content } => !string.IsNullOrWhiteSpace( content ),
							_ => false
						}
					} );
		}
	}
}
