/*
 * User control that shows one protection group. It exposes the group's items, title and an
 * information command as dependency properties so that XAML can bind them from a group view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorveVia.Kart.UI.Protection.View;

public sealed partial class ComponentGroup : UserControl
{
    /// <summary>
    /// Registered as object with no metadata, so any value can be bound, such as a collection of
    /// component view models. The default is null.
    /// </summary>
    public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(
        nameof(Items), typeof(object), typeof(ComponentGroup));

    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title), typeof(string), typeof(ComponentGroup));

    public static readonly DependencyProperty ShowInformationProperty = DependencyProperty.Register(
        nameof(ShowInformation), typeof(ICommand), typeof(ComponentGroup));

    public ComponentGroup()
    {
        InitializeComponent();
    }

    public object Items
    {
        get => GetValue(ItemsProperty);
        set => SetValue(ItemsProperty, value);
    }

    /// <summary>
    /// Plain string property with no change callback. Its default is null until something is bound
    /// or set.
    /// </summary>
    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    /// <summary>
    /// Command run to show information about the group. It is null when nothing is bound.
    /// </summary>
    public ICommand ShowInformation
    {
        get => (ICommand)GetValue(ShowInformationProperty);
        set => SetValue(ShowInformationProperty, value);
    }
}
