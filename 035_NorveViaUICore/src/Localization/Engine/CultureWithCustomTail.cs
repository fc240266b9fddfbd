using NorveVia.UI.Framework.Guards;
using System.Globalization;

namespace NorveVia.UI.Core.Localization.Engine;

/// <summary>
/// Contains culture name that is the valid culture identifier per
/// <see href="https://docs.microsoft.com/en-us/windows/desktop/Intl/culture-names"/>
/// and its possible custom part separated by hyphen, for example "en-us-custom"
/// </summary>
public readonly struct CultureWithCustomTail
{
    /// <param name="cultureName">Culture should be in list of supported cultures per
    /// <see cref="CultureInfo.GetCultures"/> with parameter <see cref="CultureTypes.AllCultures"/></param>
    /// <param name="customTail">Optional string that can represent any arbitrary info after the conventional culture name</param>
    public CultureWithCustomTail(string cultureName)
        : this(cultureName, string.Empty)
    {
    }

    /// <inheritdoc cref="CultureWithCustomTail(string)"/>
    public CultureWithCustomTail(string cultureName, string customTail)
    {
        // Only the culture part must be non-blank. The tail may be empty, which means there is no
        // custom part.
        Guard.ArgumentIsNotNullOrWhiteSpace(cultureName, "cultureName must not be null or white space");
        Guard.ArgumentIsNotNull(customTail);

        CultureName = cultureName;
        CustomTail = customTail;
    }

    public string CultureName { get; }
    public string CustomTail { get; }
}
