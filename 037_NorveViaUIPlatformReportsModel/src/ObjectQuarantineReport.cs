/*
 * Abstract base for quarantine events, mapping the file path and hashes, user name and type, and
 * task description. EdrProvider's quarantine mapping copies these into merged rows, and
 * TaskDescription becomes TaskName there.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

public abstract class ObjectQuarantineReport : BaseEvent
{
    protected ObjectQuarantineReport() : base()
    {
    }

    [Column("filePath")]
    public string FilePath { get; set; }

    [Column("md5FileHash")]
    public string Md5 { get; set; }

    [Column("sha256FileHash")]
    public string Sha256 { get; set; }

    [Column("user.name"), NotNull]
    public string UserName { get; set; }

    [Column("user.type"), NotNull]
    public UserOrigin UserType { get; set; }

    [Column("taskDescription"), NotNull]
    public string TaskDescription { get; set; }

}
