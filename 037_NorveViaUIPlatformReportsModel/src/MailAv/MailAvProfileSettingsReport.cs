/*
 * Reads six settings.* columns from MailAvProfileSettingsReport_raw_View on top of the mail AV
 * profile row. Its Table attribute names a view different from its parent's. Because it derives
 * from MailAvProfileReport, a settings row is also accepted anywhere a mail AV profile row is
 * expected. MailAvProvider lists it as a separate row type beside the other two.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Reports.Model.MailAv;

[Table("MailAvProfileSettingsReport_raw_View")]
public sealed class MailAvProfileSettingsReport : MailAvProfileReport
{
	#region Fields from view

	[Column("settings.level"), NotNull] public SettingsLevel SettingsLevel { get; set; }
	[Column("settings.scope"), NotNull] public MailScope MailScope { get; set; }
	[Column("settings.attachmentFilter"), NotNull] public MailAttachmentFilter MailAttachmentFilter { get; set; }
	[Column("settings.heuristicLevel"), NotNull] public HeuristicLevel HeuristicLevel { get; set; }
	[Column("settings.scanAction"), NotNull] public ScanAction ScanAction { get; set; }
	[Column("settings.embeddingIntoSystem"), NotNull] public EmbeddingIntoSystem EmbeddingIntoSystem { get; set; }

	#endregion
}
