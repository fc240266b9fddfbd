/*
 * Public wrapper for System.Windows.Controls.Button that passes the IsEnabledProperty of the
 * internal ButtonBase behavior to its generic base class.
 */
using NorveVia.UI.Framework.UiKit.Controls.Internals;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors
{
    public sealed class ButtonNavigateCommandBehavior: BaseNavigateCommandBehavior<System.Windows.Controls.Button, ButtonNavigateCommandBehavior>
    {
        public ButtonNavigateCommandBehavior()
            : base(ButtonBaseNavigateCommandBehavior.IsEnabledProperty)
        {
        }
    }
}
