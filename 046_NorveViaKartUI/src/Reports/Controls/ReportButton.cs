/*
 * Button for a reports menu entry that syncs its selection and promotion state with a
 * ReportMenuItemViewModel found in its DataContext. A DataContext change callback rebuilds two
 * two-way bindings to that view model, or clears them when the context is something else. A click
 * marks the view model as selected, and the binding carries that change back to the button.
 */
using JetBrains.Annotations;

using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using System.Windows.Data;

using NorveVia.Kart.UI.Reports.ViewModel.MainMenu;
using NorveVia.UI.Framework.UiKit.Icons;

namespace NorveVia.Kart.UI.Reports.Controls
{
  public sealed class ReportButton : Button
  {
    public static readonly DependencyProperty IconProperty =
      DependencyProperty.Register(nameof(Icon), typeof(UIKitIcon_24), typeof(ReportButton), new PropertyMetadata(default(UIKitIcon_24)));

    public static readonly DependencyProperty CaptionProperty =
      DependencyProperty.Register(nameof(Caption), typeof(object), typeof(ReportButton), new PropertyMetadata(null));

    public static readonly DependencyProperty IsSelectedProperty =
      DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(ReportButton), new PropertyMetadata(false));

    public static readonly DependencyProperty IsPromotedProperty =
      DependencyProperty.Register(nameof(IsPromoted), typeof(bool), typeof(ReportButton), new PropertyMetadata(false));

    static ReportButton()
    {
      // Overriding the metadata adds a change callback for this type, so the bindings are rebuilt
      // every time DataContext changes.
      DataContextProperty.OverrideMetadata(typeof(ReportButton), new FrameworkPropertyMetadata(OnDataContextChanged));
    }

    public ReportButton()
    {
      Click += NavigateOnClick;
    }

    [UsedImplicitly]
    public UIKitIcon_24 Icon
    {
      get => (UIKitIcon_24)GetValue(IconProperty);
      set => SetValue(IconProperty, value);
    }

    [UsedImplicitly]
    public object? Caption
    {
      get => GetValue(CaptionProperty);
      set => SetValue(CaptionProperty, value);
    }

    [UsedImplicitly]
    public bool IsSelected
    {
      get => (bool)GetValue(IsSelectedProperty);
      set => SetValue(IsSelectedProperty, value);
    }

    [UsedImplicitly]
    public bool IsPromoted
    {
      get => (bool)GetValue(IsPromotedProperty);
      set => SetValue(IsPromotedProperty, value);
    }

    private void UpdateDataContextBindings()
    {
      if (DataContext is ReportMenuItemViewModel vm)
      {
        // These bindings name the view model as an explicit Source, so they do not follow
        // DataContext on their own; that is why they are replaced on each change.
        SetBinding(IsSelectedProperty, new Binding { Source = vm, Mode = BindingMode.TwoWay, Path = new PropertyPath(nameof(ReportMenuItemViewModel.IsSelected)) });
        SetBinding(IsPromotedProperty, new Binding { Source = vm, Mode = BindingMode.TwoWay, Path = new PropertyPath(nameof(ReportMenuItemViewModel.IsPromoted)) });
      }
      else
      {
        // Clearing removes the binding and returns both properties to their registered default of
        // false.
        ClearValue(IsSelectedProperty);
        ClearValue(IsPromotedProperty);
      }
    }

    private void NavigateOnClick(object? sender, RoutedEventArgs e)
    {
      // This only ever sets true: clicking an already selected button changes nothing, and this
      // handler never sets it back to false.
      if (DataContext is ReportMenuItemViewModel vm)
        vm.IsSelected = true;
    }

    private static void OnDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((ReportButton)d).UpdateDataContextBindings();
    }
  }
}
