using System.Windows;
using System.Windows.Controls;

using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Ksde.Controls.FlagPicker;

/// <summary>
/// Represents a control that picks the flag corresponding to the specified region.
/// </summary>
public class FlagPicker : Control
{
    /// <summary>
    /// Dependency property for <see cref="Flag"/>.
    /// </summary>
    public static readonly DependencyProperty FlagProperty;

    /// <summary>
    /// Dependency property for <see cref="EnumType"/>.
    /// </summary>
    public static readonly DependencyProperty EnumTypeProperty;

    /// <summary>
    /// Dependency property for <see cref="Source"/>.
    /// </summary>
    public static readonly DependencyProperty SourceProperty;

    static FlagPicker()
    {
        FlagProperty = DependencyProperty.Register(
            nameof(Flag),
            typeof(string),
            typeof(FlagPicker),
            new PropertyMetadata(string.Empty, FlagPropertyChangedCallback));
        // A change of EnumType re-runs UpdateFlag, just like a change of Flag. Source has no
        // callback, and any value set on it directly is replaced on the next change of either.
        EnumTypeProperty = DependencyProperty.Register(
            nameof(EnumType),
            typeof(Type),
            typeof(FlagPicker),
            new PropertyMetadata(null, SourcePropertyChangedCallback));
        SourceProperty = DependencyProperty.Register(
            nameof(Source),
            typeof(Enum),
            typeof(FlagPicker),
            new PropertyMetadata(null));

        DefaultStyleKeyProperty.OverrideMetadata(typeof(FlagPicker), new FrameworkPropertyMetadata(typeof(FlagPicker)));
    }

    /// <summary>
    /// Gets or sets region name.
    /// </summary>
    public string Flag
    {
        get => (string)GetValue(FlagProperty);
        set => SetValue(FlagProperty, value);
    }

    /// <summary>
    /// Gets or sets type of the enum type, that corresponds to attached flags.
    /// </summary>
    public Type EnumType
    {
        get => (Type)GetValue(EnumTypeProperty);
        set => SetValue(EnumTypeProperty, value);
    }

    private static void SourcePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is FlagPicker control)
        {
            control.UpdateFlag();
        }
    }

    /// <summary>
    /// Gets or sets the flag value based on <see cref="Flag"/> property value and <see cref="EnumType"/>.
    /// </summary>
    public Enum Source
    {
        get => (Enum)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    /// <summary>
    /// Update displayed flag.
    /// </summary>
    private void UpdateFlag()
    {
        // With no EnumType or a null Flag, Source keeps its previous value. The default empty Flag
        // parses to nothing and clears Source.
        if (this.EnumType != null && this.Flag != null)
        {
            // Splitting was made due to the rule with country regions are like "ca_LyonCA"
            var region = this.Flag.Split("_")[0];

            // Matching ignores case. Enum.TryParse also accepts numeric text, so a region "3"
            // yields value 3 even if the enum does not define it.
            if (Enum.TryParse(this.EnumType, region, ignoreCase: true, out object? enumValue))
            {
                Source = enumValue as Enum;
                return;
            }

            // Clearing Source keeps the flag of a previous region from staying on screen.
            Source = null;

            Guard.Assert(this.Flag.Length == 0, $"region {this.Flag} not found in flags list!");
        }
    }

    /// <summary>
    /// Callback for changing Flag property.
    /// </summary>
    private static void FlagPropertyChangedCallback(
        DependencyObject sender,
        DependencyPropertyChangedEventArgs e)
    {
        if (sender is FlagPicker picker)
        {
            picker.UpdateFlag();
        }
    }
}
