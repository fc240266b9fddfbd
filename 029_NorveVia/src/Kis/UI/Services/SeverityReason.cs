/*
 * Reasons behind a severity level; Ok is the first member and therefore the default value.
 */
namespace NorveVia.Kis.UI.Services;

public enum SeverityReason
{
    Ok,
    LicenseNotification,
    LicenseIssue,
    Risk
}
