/*
 * Code-behind for a group user control that exposes three bindable dependency properties: an
 * arbitrary Items object, a Title string and a ShowInformation command. None of them registers
 * default metadata, so each reads null until it is bound or set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorveVia.Kart.UI.Protection.View
{
  /// <summary>
  /// Логика взаимодействия для ComponentGroup.xaml
  /// </summary>
  public sealed partial class ComponentGroup : UserControl
  {
    public ComponentGroup()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Typed as object, so any collection or single value can be bound; no type check or change
    /// callback runs when it is assigned.
    /// </summary>
    public static readonly DependencyProperty ItemsProperty =
      DependencyProperty.Register(nameof(Items), typeof(object), typeof(ComponentGroup));

    public object Items
    {
      get => GetValue(ItemsProperty);
      set => SetValue(ItemsProperty, value);
    }

    public static readonly DependencyProperty TitleProperty =
      DependencyProperty.Register(nameof(Title), typeof(string), typeof(ComponentGroup));

    public string Title
    {
      get => (string)GetValue(TitleProperty);
      set => SetValue(TitleProperty, value);
    }

    /// <summary>
    /// The control only stores this command; nothing in this class executes it.
    /// </summary>
    public static readonly DependencyProperty ShowInformationProperty =
      DependencyProperty.Register(nameof(ShowInformation), typeof(ICommand), typeof(ComponentGroup));

    public ICommand ShowInformation
    {
      get => (ICommand)GetValue(ShowInformationProperty);
      set => SetValue(ShowInformationProperty, value);
    }
  }
}
