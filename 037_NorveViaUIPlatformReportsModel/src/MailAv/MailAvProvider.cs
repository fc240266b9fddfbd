/*
 * Sets up a UnionProvider over the mail AV union and its three row types, given only a database
 * location.
 */
namespace NorveVia.UI.Platform.Reports.Model.MailAv;

public sealed class MailAvProvider : UnionProvider<MailAvReportEventUnion, MailAvReport, MailAvProfileReport, MailAvProfileSettingsReport>
{
	public MailAvProvider(string dbLocation) : base(dbLocation)
	{
	}
}
