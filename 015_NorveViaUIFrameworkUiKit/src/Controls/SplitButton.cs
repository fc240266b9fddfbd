using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A button whose main part runs its command and whose other part opens a menu of its items. Its
/// look comes from the theme style keyed to its type.
/// </summary>
public class SplitButton : HeaderedItemsControl
{
    public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
        nameof(Command), typeof(ICommand), typeof(SplitButton), new PropertyMetadata(null));

    static SplitButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SplitButton), new FrameworkPropertyMetadata(typeof(SplitButton)));
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }
}
