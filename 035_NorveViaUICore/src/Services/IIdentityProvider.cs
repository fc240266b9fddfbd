/*
 * The current user's SID as text and binary, name and local admin status; also maps a SID to a
 * name, or null.
 */
namespace NorveVia.UI.Core.Services;

public interface IIdentityProvider
{
    string CurrentUserSid { get; }
    string CurrentUserName { get; }
    byte[] CurrentUserSidInBinaryForm { get; }
    bool IsCurrentUserLocalAdministrator { get; }

    string? TryGetUsernameBySid(string sid);
}
