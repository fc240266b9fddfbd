/*
 * Public wrapper for MenuItem that passes the IsEnabledProperty of the internal MenuItemBase
 * behavior to its generic base class.
 */
using NorveVia.UI.Framework.UiKit.Controls.Internals;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors
{
    public sealed class MenuItemNavigateCommandBehavior: BaseNavigateCommandBehavior<MenuItem, MenuItemNavigateCommandBehavior>
    {
	    public MenuItemNavigateCommandBehavior()
		    : base(MenuItemBaseNavigateCommandBehavior.IsEnabledProperty)
	    {
	    }
    }
}
