using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Pure.RestoreTool.View.Templates;

/// <summary>
/// Represents a ViewTemplate with Header, Body and Buttons.
/// </summary>
public partial class ViewTemplate : UserControl
{
    /// <summary>
    /// The slots are typed object, so they accept any element or data. Each registered name must
    /// match its CLR wrapper for XAML to set and bind it.
    /// </summary>
    public static readonly DependencyProperty HeaderProperty =
        DependencyProperty.Register(nameof(Header), typeof(object), typeof(ViewTemplate));

    public static readonly DependencyProperty BodyProperty =
        DependencyProperty.Register(nameof(Body), typeof(object), typeof(ViewTemplate));

    public static readonly DependencyProperty ButtonsProperty =
        DependencyProperty.Register(nameof(Buttons), typeof(object), typeof(ViewTemplate));

    /// <summary>
    /// Initialize a new instance of <see cref="ViewTemplate"/>.
    /// </summary>
    public ViewTemplate()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Gets or sets the header of the view.
    /// </summary>
    public object Header
    {
        // WPF bindings set the dependency property directly and skip these wrappers, so put no
        // extra logic in the getters or setters.
        get => GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    /// <inheritdoc cref="UserControl.Content"/>
    public object Body
    {
        // Body is kept separate from Content, because Content holds the template's own XAML
        // layout.
        get => GetValue(BodyProperty);
        set => SetValue(BodyProperty, value);
    }
    /// <summary>
    /// Gets or sets the buttons of the view.
    /// </summary>
    public object Buttons
    {
        get => GetValue(ButtonsProperty);
        set => SetValue(ButtonsProperty, value);
    }
}
