/*
 * Equality comparer that treats two Principal objects as equal when their Sid values convert to
 * the same string through BinarySidToStringSid. The hash is built from that same string.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;

namespace NorveVia.Kes.UI.DeviceControl.Service;

public sealed class PrincipalsComparer : IEqualityComparer<Principal>
{
    public bool Equals(Principal? x, Principal? y)
    {
        if (ReferenceEquals(x, y))
            return true;
        if (x is null && y is null)
            return true;
        if (x is null || y is null)
            return false;

        var sidX = PrincipalInfoProvider.BinarySidToStringSid(x.Sid);
        var sidY = PrincipalInfoProvider.BinarySidToStringSid(y.Sid);

        return sidX == sidY;
    }

    public int GetHashCode(Principal obj)
    {
        var sidX = PrincipalInfoProvider.BinarySidToStringSid(obj.Sid);

        // Hashing the same converted string that Equals compares makes equal principals give equal
        // hash codes.
        return sidX.GetHashCode();
    }
}
