using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A popup over its placement target, styled through its Style property.
/// </summary>
public class Popup : System.Windows.Controls.Primitives.Popup
{
}
