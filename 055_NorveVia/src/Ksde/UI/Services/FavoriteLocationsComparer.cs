/*
 * Compares saved locations by content for the favorites logic. Two locations are equal when their
 * exit location matches and each optional part (content service, proxy, profile) is either absent
 * on both sides or present with equal values. The hash is built from the same parts, so equal
 * locations hash alike.
 */
using System.Collections.Generic;

using NorveVia.Ksde.UI.Services.Core;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.UiKit.Messaging;

namespace NorveVia.Ksde.UI.Services;

public sealed class FavoriteLocationsComparer : IEqualityComparer<SettingsLocation>
{
    public bool Equals(SettingsLocation? x, SettingsLocation? y)
    {
        if (x == y)
        {
            return true;
        }

        // Reached only when the references differ, so when exactly one side is null the result is
        // false.
        if (x == null || y == null)
        {
            return x == y;
        }

        // The HasValue checks come first so that Value is read only when both sides have a value.
        return x.OutLocation == y.OutLocation &&
               x.ContentService.HasValue == y.ContentService.HasValue &&
               (!x.ContentService.HasValue || x.ContentService.Value == y.ContentService.Value) &&
               x.ProxyLocation.HasValue == y.ProxyLocation.HasValue &&
               (!x.ProxyLocation.HasValue || x.ProxyLocation.Value == y.ProxyLocation.Value) &&
               x.Profile.HasValue == y.Profile.HasValue &&
               (!x.Profile.HasValue || x.Profile.Value == y.Profile.Value);
    }

    public int GetHashCode(SettingsLocation? obj)
    {
        if (obj == null)
        {
            return 0;
        }

        // XORs the exit location hash with the hashes of whichever optional parts are present.
        // Absent parts contribute nothing, matching how Equals ignores parts that are absent on
        // both sides.
        int hash = obj.OutLocation.GetHashCode();

        if (obj.ContentService.HasValue)
        {
            hash ^= obj.ContentService.GetHashCode();
        }

        if (obj.ProxyLocation.HasValue)
        {
            hash ^= obj.ProxyLocation.GetHashCode();
        }

        if (obj.Profile.HasValue)
        {
            hash ^= obj.Profile.GetHashCode();
        }

        return hash;
    }
}
