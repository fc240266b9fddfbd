using System.Windows;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kart.UI.MainWindow.MainMenu;

public sealed class KartNavigationMenuButton : NavigationMenuButtonBase
{
    /// <summary>
    /// Registered with type object while the CLR wrapper exposes a string, so a non-string value set
    /// from XAML is read back as its string form.
    /// </summary>
    public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(
        nameof(Caption),
        typeof(object),
        typeof(KartNavigationMenuButton),
        new PropertyMetadata(null));

    public string Caption
    {
        get => GetValue(CaptionProperty)?.ToString();
        set => SetValue(CaptionProperty, value);
    }

    /// <summary>
    /// Overridden with an empty body, so the base template hookup is skipped for this button.
    /// </summary>
    public override void OnApplyTemplate()
    {
    }
}
