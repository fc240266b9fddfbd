using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Framework.UiKit.Input.Shortcuts;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A search box: the text to search for. Its shortcuts, pressed anywhere in its window, move the
/// focus to it and select its text; Escape clears it.
/// </summary>
public class Search : TextBox
{
    public static readonly DependencyProperty ShortcutsProperty = DependencyProperty.Register(
        nameof(Shortcuts), typeof(ShortcutCollection), typeof(Search), new PropertyMetadata(null));

    private Window _window;

    static Search()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(Search), new FrameworkPropertyMetadata(typeof(Search)));
    }

    public Search()
    {
        Loaded += (_, _) => AttachToWindow();
        Unloaded += (_, _) => DetachFromWindow();
    }

    public ShortcutCollection Shortcuts
    {
        get => (ShortcutCollection)GetValue(ShortcutsProperty);
        set => SetValue(ShortcutsProperty, value);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.Key == Key.Escape && !string.IsNullOrEmpty(Text))
        {
            Clear();
            e.Handled = true;
            return;
        }

        base.OnKeyDown(e);
    }

    private void AttachToWindow()
    {
        DetachFromWindow();
        _window = Window.GetWindow(this);
        if (_window != null)
        {
            _window.PreviewKeyDown += OnWindowPreviewKeyDown;
        }
    }

    private void DetachFromWindow()
    {
        if (_window != null)
        {
            _window.PreviewKeyDown -= OnWindowPreviewKeyDown;
            _window = null;
        }
    }

    private void OnWindowPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (Shortcuts == null || !IsVisible || !IsEnabled)
        {
            return;
        }

        foreach (var shortcut in Shortcuts)
        {
            if (shortcut.ToKeyGesture().Matches(this, e))
            {
                Focus();
                SelectAll();
                e.Handled = true;
                return;
            }
        }
    }
}
