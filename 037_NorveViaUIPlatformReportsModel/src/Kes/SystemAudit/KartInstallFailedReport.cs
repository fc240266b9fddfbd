using NorveVia.UI.Platform.Reports.Model.SystemAudit;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.SystemAudit;

/// <summary>
/// Report for KART install.
/// </summary>
[Table("KartInstallFailedReport_raw_View")]
public sealed class KartInstallFailedReport : SystemAuditBaseReport
{
	/// <summary>
	/// Installation result.
	/// </summary>
	[Column("result"), NotNull]
	public int Result { get; set; }
}
