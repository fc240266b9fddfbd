/*
 * Captures the current Windows account once, at construction, and serves its SID string, binary
 * SID, name and local-administrator flag from then on; other SID strings are resolved to account
 * names on demand. The identity is disposed as soon as the constructor has copied what it needs.
 */
using System.Linq;
using System.Security.Principal;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.UI.Core.UserManagement;

public sealed class WindowsIdentityProvider : IIdentityProvider
{
    private readonly byte[] _currentUserSidInBinaryForm;

    public WindowsIdentityProvider()
    {
        using WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent();
        Guard.Assert(windowsIdentity != null && windowsIdentity.User != null);

        // The buffer is sized from BinaryLength, so GetBinaryForm fills it exactly, starting at
        // offset 0.
        var buffer = new byte[windowsIdentity.User!.BinaryLength];
        windowsIdentity.User.GetBinaryForm(buffer, 0);

        _currentUserSidInBinaryForm = buffer;
        CurrentUserSid = windowsIdentity.User.Value;
        CurrentUserName = windowsIdentity.Name;

        IsCurrentUserLocalAdministrator = IsLocalAdmin(windowsIdentity);

        Tracer.TraceInformation($"{nameof(WindowsIdentityProvider)}: {nameof(CurrentUserSid)}={CurrentUserSid}, IsAdmin={IsCurrentUserLocalAdministrator}, {nameof(windowsIdentity.Name)}={windowsIdentity.Name}");
    }

    public string CurrentUserSid { get; }
    public string CurrentUserName { get; }
    /// <summary>
    /// Each call returns a fresh clone, so callers cannot alter the stored bytes.
    /// </summary>
    public byte[] CurrentUserSidInBinaryForm => (byte[]) _currentUserSidInBinaryForm.Clone();
    public bool IsCurrentUserLocalAdministrator { get; }

    private static ComponentTracer Tracer { get; } = ComponentTracer.Get(CoreTraceComponents.UserId);

    public string? TryGetUsernameBySid(string sid)
    {
        // Blank input returns null. Any exception from parsing the SID or translating it to an
        // account also yields null instead of propagating.
        if (string.IsNullOrWhiteSpace(sid))
        {
            return null;
        }

        try
        {
            return new SecurityIdentifier(sid).Translate(typeof(NTAccount)).ToString();
        }
        catch
        {
            return null;
        }
    }

    private bool IsLocalAdmin(WindowsIdentity windowsIdentity)
    {
        // The user counts as local administrator if any user claim's value equals this fixed SID
        // string.
        var localAdminGroupClaim = windowsIdentity.UserClaims.FirstOrDefault(c => c.Value == "S-1-5-32-544");
        return localAdminGroupClaim != null;
    }
}
