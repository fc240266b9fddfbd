using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;

/// <summary>
/// Represents a markup extension to define a constant value instead of a string resource.
/// </summary>
public class LocConstExtension : LocExtension
{
    /// <summary>
    /// Creates a new instance of the <see cref="LocConstExtension"/> class.
    /// </summary>
    /// <param name="constantValue">The constant value to define.</param>
    /// <returns>The newly created instance of the <see cref="LocConstExtension"/> class.</returns>
    public static LocConstExtension FromString(string constantValue)
    {
        // Key and Scope are emptied because ProvideValue returns ConstantValue directly and never
        // looks up a resource. For example, FromString("OK") shows exactly OK, and a null
        // ConstantValue yields null.
        return new LocConstExtension
        {
            Key = string.Empty,
            Scope = string.Empty,
            ConstantValue = constantValue
        };
    }

    /// <summary>
    /// The constant value to define instead of a string resource.
    /// </summary>
    public string? ConstantValue { get; set; }

    /// <inheritdoc />
    protected override object? ProvideValue() => ConstantValue;
}
