/*
 * Result of a task: Ok, a logon failure, or an unknown error.
 */
namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.Models;

public enum AvzTaskError
{
    Ok,
    LogonFailure,
    Unknown,
}
