/*
 * Navigation behavior for MenuItemBase controls that takes its command from
 * MenuItem.CommandProperty. For MenuItem instances only, it sets the 16-size external-link icon
 * through the base ApplyIcon and undoes it with RestoreIcon.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors;

/// <summary>
/// Behavior для добавление поведения навигации к <see cref="MenuItemBase"/>.
/// </summary>
public sealed class MenuItemBaseNavigateCommandBehavior : BaseNavigateCommandBehavior<MenuItemBase, MenuItemBaseNavigateCommandBehavior>
{
    protected override DependencyProperty CommandProperty =>
        System.Windows.Controls.MenuItem.CommandProperty;

    protected override void AddIcon()
    {
        var menuItemBase = Guard.EnsureIsNotNull(AssociatedObject, propertyName: nameof(AssociatedObject));
        // Other MenuItemBase types get no icon.
        if (menuItemBase is MenuItem)
        {
            ApplyIcon(System.Windows.Controls.MenuItem.IconProperty, UIKitIcon_16.LinkExternal);
        }
    }

    protected override void RemoveIcon() => RestoreIcon();
}
