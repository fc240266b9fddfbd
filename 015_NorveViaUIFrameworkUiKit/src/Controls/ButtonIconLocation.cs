namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// Which side of a button's content its icon is drawn on.
/// </summary>
public enum ButtonIconLocation
{
    Left,
    Right
}
