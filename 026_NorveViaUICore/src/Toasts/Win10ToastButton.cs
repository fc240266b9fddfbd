/*
 * Immutable description of one toast action button: a localized caption, a non-empty action string
 * used as its arguments, and whether it goes in the context menu instead of the button row.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Core.Toasts
{
    public sealed class Win10ToastButton
    {
        public Win10ToastButton(LocExtension name, string action, bool isContextMenu = false)
        {
            Guard.ArgumentIsNotNull(name);
            Guard.ArgumentIsNotNullOrEmpty(action);

            this.Name = name;
            this.Action = action;
            this.IsContextMenu = isContextMenu;
        }

        public LocExtension Name { get; }

        public string Action { get; }

        public bool IsContextMenu { get; }
    }
}
