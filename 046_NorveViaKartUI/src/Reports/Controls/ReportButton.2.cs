/*
 * Button for the reports menu that shows an icon and a caption and mirrors the selection and
 * promotion state of a ReportMenuItemViewModel. Overriding the DataContext metadata adds a change
 * callback. That callback binds IsSelected and IsPromoted one-way to the new view model, or clears
 * them. A click selects the view model instead of setting the control's own property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using NorveVia.Kart.UI.Reports.ViewModel.MainMenu;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.Kart.UI.Reports.Controls;

public sealed class ReportButton : Button
{
    /// <summary>
    /// The icon defaults to the enum's default value until one is set.
    /// </summary>
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon),
        typeof(UIKitIcon_24),
        typeof(ReportButton),
        new PropertyMetadata(default(UIKitIcon_24)));

    /// <summary>
    /// Typed as object, so the caption can be text or any other content; the default is null.
    /// </summary>
    public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(
        nameof(Caption),
        typeof(object),
        typeof(ReportButton),
        new PropertyMetadata(null));

    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
        nameof(IsSelected),
        typeof(bool),
        typeof(ReportButton),
        new PropertyMetadata(false));

    public static readonly DependencyProperty IsPromotedProperty = DependencyProperty.Register(
        nameof(IsPromoted),
        typeof(bool),
        typeof(ReportButton),
        new PropertyMetadata(false));

    /// <summary>
    /// Runs once for the type. The callback in the metadata makes every instance react to
    /// DataContext changes, inherited ones included, without per-instance handlers.
    /// </summary>
    static ReportButton()
    {
        DataContextProperty.OverrideMetadata(typeof(ReportButton), new FrameworkPropertyMetadata(OnDataContextChanged));
    }

    public ReportButton()
    {
        // Attaches the click handler in the constructor, so each button selects its view model on
        // click.
        Click += NavigateOnClick;
    }

    public UIKitIcon_24 Icon
    {
        get => (UIKitIcon_24)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public object Caption
    {
        get => GetValue(CaptionProperty);
        set => SetValue(CaptionProperty, value);
    }

    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    public bool IsPromoted
    {
        get => (bool)GetValue(IsPromotedProperty);
        set => SetValue(IsPromotedProperty, value);
    }

    private void UpdateDataContextBindings()
    {
        if (DataContext is ReportMenuItemViewModel viewModel)
        {
            // Sets the source explicitly to the captured view model. OneWay means the control
            // never writes the value back.
            SetBinding(IsSelectedProperty, new Binding
            {
                Source = viewModel, Path = new PropertyPath(nameof(ReportMenuItemViewModel.IsSelected)),
                Mode = BindingMode.OneWay
            });

            SetBinding(IsPromotedProperty, new Binding
            {
                Source = viewModel, Path = new PropertyPath(nameof(ReportMenuItemViewModel.IsPromoted)),
                Mode = BindingMode.OneWay
            });
        }
        else
        {
            // Removes the earlier bindings, so both properties fall back to their default of false
            // when the context is not a menu item view model.
            ClearValue(IsSelectedProperty);
            ClearValue(IsPromotedProperty);
        }
    }

    private void NavigateOnClick(object sender, RoutedEventArgs e)
    {
        if (DataContext is ReportMenuItemViewModel viewModel)
        {
            // Updates the view model, not the control. A local SetValue on IsSelected would
            // replace the one-way binding.
            viewModel.IsSelected = true;
        }
    }

    /// <summary>
    /// Static callback. The cast holds because this metadata is overridden only for ReportButton.
    /// </summary>
    private static void OnDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((ReportButton)d).UpdateDataContextBindings();
    }
}
