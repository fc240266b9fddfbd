using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Controls.Automation;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A password field with a label above it, a placeholder inside and a caption below; the password
/// binds two way. Its look comes from the theme style keyed to its type.
/// </summary>
public class PasswordInput : Control
{
    public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register(
        nameof(Password), typeof(string), typeof(PasswordInput),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
        nameof(Label), typeof(string), typeof(PasswordInput), new PropertyMetadata(null));

    public static readonly DependencyProperty PlaceholderProperty = DependencyProperty.Register(
        nameof(Placeholder), typeof(string), typeof(PasswordInput), new PropertyMetadata(null));

    public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(
        nameof(Caption), typeof(string), typeof(PasswordInput), new PropertyMetadata(null));

    /// <summary>
    /// Set to true to move the keyboard focus into the field's password box; the flag drops back to
    /// false once the focus has moved, so the next set asks again.
    /// </summary>
    public static readonly DependencyProperty SetFocusFlagProperty = DependencyProperty.Register(
        nameof(SetFocusFlag), typeof(bool), typeof(PasswordInput), new PropertyMetadata(false, OnSetFocusFlagChanged));

    static PasswordInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(PasswordInput), new FrameworkPropertyMetadata(typeof(PasswordInput)));
    }

    public string Password
    {
        get => (string)GetValue(PasswordProperty);
        set => SetValue(PasswordProperty, value);
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    public string Caption
    {
        get => (string)GetValue(CaptionProperty);
        set => SetValue(CaptionProperty, value);
    }

    public bool SetFocusFlag
    {
        get => (bool)GetValue(SetFocusFlagProperty);
        set => SetValue(SetFocusFlagProperty, value);
    }

    private static void OnSetFocusFlagChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue is not true)
        {
            return;
        }

        var input = (PasswordInput)d;
        var target = (UIElement)input.FindVisualChild<PasswordBox>() ?? input;
        target.Focus();
        input.SetCurrentValue(SetFocusFlagProperty, false);
    }

    protected override AutomationPeer OnCreateAutomationPeer() => new PasswordInputAutomationPeer(this);
}
