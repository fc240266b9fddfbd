/*
 * Puts the 16-pixel external-link icon into the menu item's Icon property, but only when the
 * attached MenuItemBase is a MenuItem; other MenuItemBase types get no icon. RemoveIcon restores
 * whatever Icon value was saved when the icon was applied.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls.Internals;
using NorveVia.UI.Framework.UiKit.Icons;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Framework.UiKit.Controls.Internals
{
    internal sealed class MenuItemBaseNavigateCommandBehavior: NavigateCommandBehavior<MenuItemBase, MenuItemBaseNavigateCommandBehavior>
    {
        protected override DependencyProperty CommandProperty => System.Windows.Controls.MenuItem.CommandProperty;

        protected override void AddIcon()
        {
			var element = AssociatedObject.EnsureIsNotNull();
			if (element is MenuItem menuItem)
				ApplyIcon(System.Windows.Controls.MenuItem.IconProperty, UIKitIcon_16.LinkExternal);
		}

		protected override void RemoveIcon()
		{
			RestoreIcon();
		}
	}
}
