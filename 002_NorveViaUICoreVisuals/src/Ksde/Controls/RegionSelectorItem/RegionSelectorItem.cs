using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Ksde.Controls.RegionSelectorItem;

/// <summary>
/// Represents a region selector item.
/// </summary>
public class RegionSelectorItem : Control
{
    /// <summary>
    /// Depndency property for <see cref="Flag"/>.
    /// </summary>
    public static readonly DependencyProperty FlagProperty;

    /// <summary>
    /// Depndency property for <see cref="Country"/>.
    /// </summary>
    public static readonly DependencyProperty CountryProperty;

    /// <summary>
    /// Depndency property for <see cref="IsAvailable"/>.
    /// </summary>
    public static readonly DependencyProperty IsAvailableProperty;

    /// <summary>
    /// Defaults are null for Flag and Country and false for IsAvailable. An unset Flag or Country
    /// getter therefore returns null despite the non-nullable type.
    /// </summary>
    static RegionSelectorItem()
    {
        FlagProperty = DependencyProperty.Register(
            nameof(Flag),
            typeof(string),
            typeof(RegionSelectorItem),
            new PropertyMetadata(null));

        CountryProperty = DependencyProperty.Register(
            nameof(Country),
            typeof(string),
            typeof(RegionSelectorItem),
            new PropertyMetadata(null));

        IsAvailableProperty = DependencyProperty.Register(
            nameof(IsAvailable),
            typeof(bool),
            typeof(RegionSelectorItem),
            new PropertyMetadata(false));

        // This points the default style key at this type, so its own theme style is used instead
        // of the one for Control.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(RegionSelectorItem), new FrameworkPropertyMetadata(typeof(RegionSelectorItem)));
    }

    /// <summary>
    /// Gets or sets flag, that corresponds to this region.
    /// </summary>
    public string Flag
    {
        get => (string)GetValue(FlagProperty);
        set => SetValue(FlagProperty, value);
    }

    /// <summary>
    /// Gets or sets country, that corresponds to this region.
    /// </summary>
    public string Country
    {
        get => (string)GetValue(CountryProperty);
        set => SetValue(CountryProperty, value);
    }

    /// <summary>
    /// Gets or sets value, indicating, whether this region is accessible or not.
    /// </summary>
    public bool IsAvailable
    {
        get => (bool)GetValue(IsAvailableProperty);
        set => SetValue(IsAvailableProperty, value);
    }
}
