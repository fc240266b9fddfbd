/*
 * Entity for the raw backup restore audit table, adding a required file path to the base audit
 * columns.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes;
[Table(Name = "SystemAuditRestoringFromBackupReport_raw")]
public class SystemAuditRestoringFromBackupReport: SystemAuditBaseReport
{
    [Column(Name = "filePath"), NotNull]
    public string FilePath { get; set; } = null!;
}
