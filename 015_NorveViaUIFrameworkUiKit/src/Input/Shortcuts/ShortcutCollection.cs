using System.Collections.ObjectModel;

namespace NorveVia.UI.Framework.UiKit.Input.Shortcuts
{
    public sealed class ShortcutCollection : Collection<Shortcut>
    {
    }
}
