/*
 * Splits a culture string such as "en-us-custom" into a recognised culture name and the text left
 * after it. It checks the system culture list first, then the product's plural-form culture list.
 * If neither matches, it traces an error and falls back to plain "en". GetFullCultureName joins
 * the two parts back into one hyphenated name.
 */
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing;
using System.Globalization;

namespace NorveVia.UI.Core.Localization.Engine;

public static class CultureWithCustomTailParser
{

	private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.LocalizationEngine);

	public static CultureWithCustomTail Parse(string cultureString)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(cultureString, $"{nameof(cultureString)} must not be null or white space");

        var cultureInputString = cultureString.Trim();
        var cultureChunks = cultureInputString.Split('-').ToArray();

        var systemCulturesList = CultureInfo.GetCultures(CultureTypes.AllCultures);
        var cultureWithCustomTail = GetCultureFromTheList(cultureChunks, systemCulturesList);
        if (cultureWithCustomTail.HasValue)
        {
            return cultureWithCustomTail.Value;
        }

        Trace.TraceError($"Culture {cultureInputString} was not found in cultures list obtained from system: {string.Join(", ", systemCulturesList.Select(c => c.Name))}");

        var productCulturesList = PluralFormInfoProvider.GetSupportedCulturesList();
        cultureWithCustomTail = GetCultureFromTheList(cultureChunks, productCulturesList);
        if (cultureWithCustomTail.HasValue)
        {
            return cultureWithCustomTail.Value;
        }

        Trace.TraceError($"Culture {cultureInputString} was not found in cultures list obtained from the product: {string.Join(", ", productCulturesList)}");
        // The fallback culture carries an empty tail.
        return new CultureWithCustomTail("en");
    }

    public static string GetFullCultureName(string cultureName, string cultureCustomTail)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(cultureName, $"{nameof(cultureName)} must not be null or white space");
        Guard.ArgumentIsNotNull(cultureCustomTail);

        var trimmedCultureName = cultureName.Trim();
        var trimmedCultureCustomTail = cultureCustomTail.Trim();

        // A tail that is blank after trimming gives the bare culture name, so no trailing hyphen
        // is added.
        return string.IsNullOrWhiteSpace(trimmedCultureCustomTail)
            ? trimmedCultureName
            : $"{trimmedCultureName}-{trimmedCultureCustomTail}";
    }

    private static CultureWithCustomTail? GetCultureFromTheList(string[] chunks, IEnumerable<CultureInfo> culturesList)
    {
        return GetCultureFromTheList(chunks, culturesList.Select(cultureInfo => cultureInfo.Name));
    }

    private static CultureWithCustomTail? GetCultureFromTheList(string[] chunks, IEnumerable<string> culturesList)
    {
        var culturesListArray = culturesList.ToArray();
        // Tries the longest hyphen prefix first and drops one chunk on each pass. For
        // "en-US-custom" it tests "en-US-custom", then "en-US", which matches and leaves the tail
        // "custom". The match ignores case, and the name keeps the input's casing.
        for(var i = 0; i < chunks.Length; i++)
        {
            var culture = string.Join("-", chunks.Take(chunks.Length - i));
            if (culturesListArray.Any(c => c.Equals(culture, StringComparison.OrdinalIgnoreCase)))
            {
                return new CultureWithCustomTail(culture, string.Join("-", chunks.Skip(chunks.Length - i)));
            }
        }

        // The tail is never the whole string: when no prefix, down to the first chunk alone, is in
        // the list, the result is null.
        return null;
    }
}
