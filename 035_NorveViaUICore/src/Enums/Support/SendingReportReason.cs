/*
 * Reasons for sending or saving a report; Unknown is the default value 0.
 */
namespace NorveVia.UI.Core.Enums.Support;

public enum SendingReportReason
{
    Unknown,
    SendToSupport,
    SendToDumpServer,
    Save,
}
