using System.Windows.Input;

namespace NorveVia.UI.Framework.UiKit.Input.Shortcuts
{
    /// <summary>
    /// A key with its modifiers, such as Ctrl+F.
    /// </summary>
    public sealed class Shortcut
    {
        public Key Key { get; set; }

        public ModifierKeys Modifiers { get; set; }

        public KeyGesture ToKeyGesture() => new KeyGesture(Key, Modifiers);

        public override string ToString() => ToKeyGesture().GetDisplayStringForCulture(System.Globalization.CultureInfo.CurrentUICulture);
    }
}
