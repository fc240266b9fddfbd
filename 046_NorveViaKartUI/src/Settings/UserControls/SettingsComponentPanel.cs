/*
 * A Button subclass whose four dependency properties hold a component's status, a flag for whether
 * that status applies, and title and description text, for its template or bindings to use. The
 * CLR properties only wrap GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using ComponentStatusProvider = NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;

namespace NorveVia.Kart.UI.Settings.UserControls;

public class SettingsComponentPanel : Button
{
    /// <summary>
    /// Registered without metadata, so unset values are the type defaults: the enum's zero value
    /// for Status, false for HasStatus and null for the strings.
    /// </summary>
    public static readonly DependencyProperty StatusProperty = DependencyProperty.Register(nameof(Status), typeof(ComponentStatusProvider.Status), typeof(SettingsComponentPanel));

    /// <summary>
    /// Nothing links this flag to Status; it must be set on its own.
    /// </summary>
    public static readonly DependencyProperty HasStatusProperty = DependencyProperty.Register(nameof(HasStatus), typeof(bool), typeof(SettingsComponentPanel));

    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(SettingsComponentPanel));

    public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(nameof(Description), typeof(string), typeof(SettingsComponentPanel));

    public ComponentStatusProvider.Status Status
    {
        get => (ComponentStatusProvider.Status)GetValue(StatusProperty);
        set => SetValue(StatusProperty, value);
    }

    public bool HasStatus
    {
        get => (bool)GetValue(HasStatusProperty);
        set => SetValue(HasStatusProperty, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Description
    {
        get => (string)GetValue(DescriptionProperty);
        set => SetValue(DescriptionProperty, value);
    }
}
