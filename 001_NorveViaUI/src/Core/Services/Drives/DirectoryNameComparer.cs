/*
 * Compares directory names without regard to letter case after passing each one through
 * LongPath.RemoveTrailingSlash, so names that differ only in case, or in what that call strips,
 * count as equal. Hash codes use the same normalization and OrdinalIgnoreCase, which keeps them
 * consistent with Equals in sets and dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Core.Services.Drives;

public sealed class DirectoryNameComparer : IEqualityComparer<string>
{
    public static readonly DirectoryNameComparer Instance = new();

    public bool Equals(string x, string? y)
    {
        var xNormalized = Normalize(x);
        var yNormalized = Normalize(y);
        // Two names that both normalize to null are equal; a null compared with a non-null is not.
        return xNormalized is not null && yNormalized is not null
            ? xNormalized.Equals(yNormalized, StringComparison.OrdinalIgnoreCase)
            : xNormalized is null && yNormalized is null;
    }

    public int GetHashCode([DisallowNull] string obj)
    {
        var objNormalized = Normalize(obj);
        return objNormalized is null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(objNormalized);
    }

    private string Normalize(string directoryName) => LongPath.RemoveTrailingSlash(directoryName);
}
