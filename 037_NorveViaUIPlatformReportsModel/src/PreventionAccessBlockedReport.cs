/*
 * Access-blocked prevention rows: shared profile fields, the blocking process's pid, image path
 * and hashes, and the file's path and hashes.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("PreventionAccessBlockedReport_raw")]
public class PreventionAccessBlockedReport() : BaseAvProfileReportEvent()
{
    [Column("processinfo.pid")]
    public int? Pid { get; set; }

    [Column("processinfo.imagepath")]
    public string ImagePath { get; set; }

    [Column("processinfo.md5")]
    public string Md5 { get; set; }

    [Column("processinfo.sha256")]
    public string Sha256 { get; set; }

    /// <summary>
    /// The file columns are separate from the process columns. EdrCommonProvider copies them into
    /// ObjectPath, ObjectMd5 and ObjectSha256.
    /// </summary>
    [Column("fileInfo.filePath")]
    public string FilePath { get; set; }

    [Column("fileInfo.md5")]
    public string FileInfoMd5 { get; set; }

    [Column("fileInfo.sha256")]
    public string FileInfoSha256 { get; set; }

    [Column("sco")]
    public bool Sco { get; set; }

    /// <summary>
    /// The evvivo column is read into Kl, which EdrCommonProvider copies to IsObjectKl.
    /// </summary>
    [Column("evvivo")]
    public bool Kl { get; set; }
}
