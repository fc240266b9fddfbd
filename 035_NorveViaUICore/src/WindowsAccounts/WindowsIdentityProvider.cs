/*
 * Reads the current Windows identity once, at construction. It stores the SID as text and bytes,
 * the account name, and whether the user is in the built-in Administrators group and running
 * elevated. Later reads return these stored values, and only TryGetUsernameBySid queries Windows
 * again.
 */
namespace NorveVia.UI.Core.WindowsAccounts;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Services;
using System.Security.Principal;

public sealed class WindowsIdentityProvider : IIdentityProvider
{
    private static ComponentTracer Tracer { get; } = ComponentTracer.Get(CoreTraceComponents.UserId);

    public WindowsIdentityProvider()
    {
        using var windowsIdentity = WindowsIdentity.GetCurrent();
        Guard.Assert(windowsIdentity != null && windowsIdentity.User != null, "windowsIdentity != null && windowsIdentity.User != null");

        // The array is sized from BinaryLength so that GetBinaryForm fills it exactly, starting at
        // offset zero.
        var currentUserSid = new byte[windowsIdentity.User!.BinaryLength];
        windowsIdentity.User.GetBinaryForm(currentUserSid, 0);

        _currentUserSidInBinaryForm = currentUserSid;
        CurrentUserSid = windowsIdentity.User.Value;
        CurrentUserName = windowsIdentity.Name;
        IsCurrentUserLocalAdministrator = IsLocalAdmin(windowsIdentity, out bool isElevated);
        IsElevated = isElevated;
        Tracer.TraceInformation($"WindowsIdentityProvider: CurrentUserSid={CurrentUserSid}, IsAdmin={IsCurrentUserLocalAdministrator}, Name={windowsIdentity.Name} IsElevated={IsElevated}");
    }

    public string CurrentUserSid { get; }

    public string CurrentUserName { get; }

    /// <summary>
    /// Returns a fresh copy on each read, so callers cannot change the stored bytes.
    /// </summary>
    public byte[] CurrentUserSidInBinaryForm => (byte[])_currentUserSidInBinaryForm.Clone();

    public bool IsCurrentUserLocalAdministrator { get; }

    public bool IsElevated { get; }

    public string? TryGetUsernameBySid(string sid)
    {
        if (string.IsNullOrWhiteSpace(sid))
        {
            return null;
        }

        // A malformed SID string, or one that cannot be mapped to an account, gives null instead
        // of an exception.
        try
        {
            return new SecurityIdentifier(sid)
                   .Translate(typeof(NTAccount))
                   .ToString();
        }
        catch
        {
            return null;
        }
    }

    private static bool IsLocalAdmin(WindowsIdentity windowsIdentity, out bool isElevated)
    {
        isElevated = false;
        var claim = windowsIdentity
                    .UserClaims
                    .FirstOrDefault(c => c.Value == @"S-1-5-32-544"); // S-1-5-32-544 - built-in Admin. It's same in all languages
        if (claim == null)
            return false;

        // Under a filtered token the group claim's type ends in denyonlysid. In that case the user
        // still counts as an administrator but not as elevated.
        isElevated = !claim.Type.EndsWith("denyonlysid", StringComparison.OrdinalIgnoreCase);
        return true;
    }

    readonly byte[] _currentUserSidInBinaryForm;
}
