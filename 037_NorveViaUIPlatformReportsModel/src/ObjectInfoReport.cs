/*
 * Abstract base for events about one object. It maps the object's path, MD5 and SHA-256 from the
 * objectInfo columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

public abstract class ObjectInfoReport() : BaseEvent()
{
    [Column("objectInfo.path")]
    public string FilePath { get; set; }

    [Column("objectInfo.md5")]
    public string Md5 { get; set; }

    [Column("objectInfo.sha256")]
    public string Sha256 { get; set; }
}
