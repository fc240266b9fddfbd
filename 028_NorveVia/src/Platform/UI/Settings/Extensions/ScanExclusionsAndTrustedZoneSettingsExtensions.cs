/*
 * Looks up exclusion category names by id and formats exclusion groups as "Id: ..., Name: ..."
 * text joined by commas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Settings.Extensions;

public static class ScanExclusionsAndTrustedZoneSettingsExtensions
{
    internal static string GetCategoryName(this ScanExclusionsAndTrustedZoneSettings settings, string categoryId)
    {
        Guard.ArgumentIsNotNull(settings, "settings");
        Guard.ArgumentIsNotNull(categoryId, "categoryId");

        // Central groups are searched before local ones, ignoring case, so "ABC" matches "abc". A
        // match with a null Name falls through to the next search, and an empty string comes back
        // when nothing supplies a name.
        return
            settings.ExclusionGroups.Value
                .FirstOrDefault(eg => eg.Id.Equals(categoryId, StringComparison.OrdinalIgnoreCase))?.Name ??
            settings.LocalExclusionGroups.Value.FirstOrDefault(eg => eg.Id.Equals(categoryId, StringComparison.OrdinalIgnoreCase))?.Name ??
            string.Empty;
    }

    internal static string Dump(this IEnumerable<ExclusionGroup> exclusionGroups)
    {
        // An empty sequence gives an empty string.
        return string.Join(", ", exclusionGroups.Select(eg => eg.Dump()));
    }

    public static string Dump(this ExclusionGroup exclusionGroup)
    {
        return $"Id: {exclusionGroup.Id}, Name: {exclusionGroup.Name}";
    }
}
