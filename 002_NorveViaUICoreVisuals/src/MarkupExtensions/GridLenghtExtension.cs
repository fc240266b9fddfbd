/*
 * Builds a GridLength in XAML from Value and a unit Type. Type left unset is GridUnitType.Auto,
 * the enum's zero value.
 */
using System.Windows;
using System.Windows.Markup;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

/// <summary>
///     GridLenght
/// </summary>
public sealed class GridLenghtExtension : MarkupExtension
{
    public double Value { get; set; }

    public GridUnitType Type { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider) => new GridLength(Value, Type);
}
