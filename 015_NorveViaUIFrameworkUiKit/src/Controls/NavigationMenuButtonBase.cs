namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// The button of a main-menu item; each product's menu button derives from it and adds its caption.
/// </summary>
public abstract class NavigationMenuButtonBase : System.Windows.Controls.Button
{
}
