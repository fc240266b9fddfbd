/*
 * Extension that rejects a null principal through the guard, converts its binary Sid to string
 * form, and returns the account name looked up for that string.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.DeviceControl.SettingsExtensions;

internal static class PrincipalExtensions
{
    public static string GetAccount(this Principal principal)
    {
        Guard.ArgumentIsNotNull(principal, optionalArgumentName: nameof(principal));

        var sidString = PrincipalInfoProvider.BinarySidToStringSid(principal.Sid);
        var name = PrincipalInfoProvider.GetPrincipalNameBySid(sidString);
        return name;
    }
}
