/*
 * Holds one toast notification button: its localized caption, a non-empty action string, and
 * whether it belongs to the context menu. The values are checked in the constructor and cannot
 * change afterwards.
 */
namespace NorveVia.UI.Core.Toasts;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

public sealed class Win10ToastButton
{
    public Win10ToastButton(LocExtension name, string action, bool isContextMenu = false)
    {
        Guard.ArgumentIsNotNull(name);
        Guard.ArgumentIsNotNullOrEmpty(action);

        Name = name;
        Action =  action;
        IsContextMenu = isContextMenu;
    }

    public LocExtension Name { get; }
    public string Action { get; }
    public bool IsContextMenu { get; }
}
