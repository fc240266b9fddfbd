using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;

namespace NorveVia.Platform.NativeInterop.Eka;

/// <summary>
/// Converts account SIDs between their binary and text forms and names their accounts.
/// </summary>
public class PrincipalInfoProvider
{
    public static string BinarySidToStringSid(IEnumerable<byte> sid)
    {
        return new SecurityIdentifier(sid.ToArray(), 0).Value;
    }

    public static byte[] StringSidToBinarySid(string sid)
    {
        var identifier = new SecurityIdentifier(sid);
        var binary = new byte[identifier.BinaryLength];
        identifier.GetBinaryForm(binary, 0);
        return binary;
    }

    /// <summary>
    /// An account that no longer resolves is named by its SID text.
    /// </summary>
    public static string GetPrincipalNameBySid(string sid)
    {
        try
        {
            return new SecurityIdentifier(sid).Translate(typeof(NTAccount)).Value;
        }
        catch (IdentityNotMappedException)
        {
            return sid;
        }
    }

    public static bool IsCurrentUserOrLocalSystem(byte[] userSid, byte[] currentUserSid)
    {
        return userSid.SequenceEqual(currentUserSid)
               || new SecurityIdentifier(userSid, 0).IsWellKnown(WellKnownSidType.LocalSystemSid);
    }
}
