/*
 * Provides a string extension that reports whether a two-letter region code is one of a fixed set
 * of eleven codes.
 */
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kart.UI.Extensions;

public static class StringExtensions
{
    public static bool IsRuRegion(this string region)
    {
        // Null or whitespace input fails the argument guard, and a length other than two trips an
        // assertion that carries the value.
        region.ArgumentIsNotNullOrWhiteSpace();
        Guard.Assert(region.Length == 2, $"region {region}");

        // The ordinal ignore-case comparison makes "KZ" or "Kz" match the same as "kz".
        return region.Equals("am", StringComparison.OrdinalIgnoreCase)
            || region.Equals("az", StringComparison.OrdinalIgnoreCase)
            || region.Equals("by", StringComparison.OrdinalIgnoreCase)
            || region.Equals("kg", StringComparison.OrdinalIgnoreCase)
            || region.Equals("kz", StringComparison.OrdinalIgnoreCase)
            || region.Equals("md", StringComparison.OrdinalIgnoreCase)
            || region.Equals("ru", StringComparison.OrdinalIgnoreCase)
            || region.Equals("tj", StringComparison.OrdinalIgnoreCase)
            || region.Equals("tm", StringComparison.OrdinalIgnoreCase)
            || region.Equals("ua", StringComparison.OrdinalIgnoreCase)
            || region.Equals("uz", StringComparison.OrdinalIgnoreCase);
    }
}
