/*
 * Abstract base for successful quarantine outcomes, adding the reason a response was skipped.
 */
using NorveVia.UI.Platform.Reports.Model.Kes.EDR;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

public abstract class ObjectQuarantineSuccessReport : ObjectQuarantineReport
{
    [Column("skipResponseReason")]
    public SkipResponseReason SkipResponseReason { get; set; }
}
