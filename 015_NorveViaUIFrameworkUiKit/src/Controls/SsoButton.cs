using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A button that signs in through a single sign-on provider; its provider's icon
/// (SsoButtonInternals.Icon) is drawn as the button's left icon. Its look comes from the theme style
/// keyed to its type.
/// </summary>
public class SsoButton : Button
{
    static SsoButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SsoButton), new FrameworkPropertyMetadata(typeof(SsoButton)));
    }
}
