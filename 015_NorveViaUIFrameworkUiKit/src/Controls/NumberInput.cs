using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A field for a whole number between <see cref="Minimum"/> and <see cref="Maximum"/>. Each edit
/// that gives a number raises <see cref="ValueChanged"/> with the number typed and the number
/// kept within the bounds. Its look comes from the theme style keyed to its type.
/// </summary>
public class NumberInput : TextBox
{
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value), typeof(int), typeof(NumberInput),
        new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

    public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
        nameof(Minimum), typeof(int), typeof(NumberInput), new PropertyMetadata(int.MinValue));

    public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
        nameof(Maximum), typeof(int), typeof(NumberInput), new PropertyMetadata(int.MaxValue));

    public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
        nameof(ValueChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NumberInput));

    static NumberInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(NumberInput), new FrameworkPropertyMetadata(typeof(NumberInput)));
    }

    public event RoutedEventHandler ValueChanged
    {
        add => AddHandler(ValueChangedEvent, value);
        remove => RemoveHandler(ValueChangedEvent, value);
    }

    public int Value
    {
        get => (int)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public int Minimum
    {
        get => (int)GetValue(MinimumProperty);
        set => SetValue(MinimumProperty, value);
    }

    public int Maximum
    {
        get => (int)GetValue(MaximumProperty);
        set => SetValue(MaximumProperty, value);
    }

    protected override void OnTextChanged(TextChangedEventArgs e)
    {
        base.OnTextChanged(e);
        if (!int.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out var raw))
        {
            return;
        }

        var value = raw < Minimum ? Minimum : raw > Maximum ? Maximum : raw;
        _updatingText = true;
        SetCurrentValue(ValueProperty, value);
        _updatingText = false;
        RaiseEvent(new NumberInputValueChangedEventArgs(ValueChangedEvent, value, raw));
    }

    private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var input = (NumberInput)d;
        if (!input._updatingText)
        {
            input.Text = ((int)e.NewValue).ToString(CultureInfo.CurrentCulture);
        }
    }

    private bool _updatingText;
}
