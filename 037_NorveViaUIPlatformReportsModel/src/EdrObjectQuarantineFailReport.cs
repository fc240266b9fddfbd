/*
 * Extends ObjectQuarantineReport with a required Error value, which LinqToDB maps to the non-null
 * result column.
 */
using LinqToDB.Mapping;

using NorveVia.UI.Platform.Reports.Model.Kes.EDR;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("EDRObjectQuarantineFailReport_raw")]
public sealed class EDRObjectQuarantineFailReport : ObjectQuarantineReport
{
    [Column("result"), NotNull]
    public int Error { get; set; }
}
