/*
 * Process-start-blocked rows: shared profile fields plus the blocked process's pid, image path,
 * original file name, hashes, and the sco and evvivo flags. These rows have no separate file
 * columns, so EdrProvider leaves ObjectPath and the object hashes unset.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;


[Table("PreventionProcessStartBlockedReport_raw")]
public sealed class PreventionProcessStartBlockedReport : BaseAvProfileReportEvent
{
    [Column("blockedProcessInfo.pid")]
    public int? Pid { get; set; }

    [Column("blockedProcessInfo.imagepath")]
    public string ImagePath { get; set; }

    [Column("blockedProcessInfo.originalFileName")]
    public string OriginalFileName { get; set; }

    [Column("blockedProcessInfo.md5")]
    public string Md5 { get; set; }

    [Column("blockedProcessInfo.sha256")]
    public string Sha256 { get; set; }

    [Column("sco")]
    public bool Sco { get; set; }

    [Column("evvivo")]
    public bool Kl { get; set; }
}
