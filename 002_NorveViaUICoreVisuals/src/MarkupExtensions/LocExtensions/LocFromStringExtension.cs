using System.Windows;

using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;

/// <summary>
/// Represents a markup extension to load a localized string resource,
/// using the input value as a string resource key.
/// </summary>
public sealed class LocFromStringExtension : ResFromSourceExtension
{
    /// <inheritdoc/>
    public override object GetResource(object key) =>
        key == null
        ? DependencyProperty.UnsetValue
        : LocConstExtension.FromString(key.ToString());
}
