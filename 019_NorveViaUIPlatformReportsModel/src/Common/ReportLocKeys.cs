/*
 * Shared localization key strings for reports, exposed as static read-only fields rather than
 * constants.
 */
namespace NorveVia.UI.Platform.Reports.Model.Common;

public static class ReportLocKeys
{
    public static readonly string ResultSummaryWithNameKey = "ResultSummaryWithName";
    public static readonly string ResultSummaryWithTypeKey = "ResultSummaryWithType";
    public static readonly string RemoteInfoHostKey = "RemoteInfoHost";
    public static readonly string AvComponentModeNotifyOnly = "AvComponentMode_NotifyOnly";
}
