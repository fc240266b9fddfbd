/*
 * Shows the 16-pixel external-link icon on a SplitButton by overwriting
 * ContextMenuButton.IconProperty, and restores the saved icon value when the icon is removed.
 */
using NorveVia.UI.Framework.UiKit.Controls.Internals;
using NorveVia.UI.Framework.UiKit.Icons;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Framework.UiKit.Controls.Internals
{
	internal sealed class SplitButtonNavigateCommandBehavior : NavigateCommandBehavior<SplitButton, SplitButtonNavigateCommandBehavior>
	{
		protected override DependencyProperty CommandProperty => SplitButton.CommandProperty;

		protected override void AddIcon()
		{
			ApplyIcon(ContextMenuButton.IconProperty, UIKitIcon_16.LinkExternal);
		}

		protected override void RemoveIcon()
		{
			RestoreIcon();
		}
	}
}
