/*
 * Privacy cleaner event; it adds nothing to BaseAvProfileReportEvent.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.PrivacyCleaner;

public sealed class AvzPrivacyCleanerEvent : BaseAvProfileReportEvent
{
}
