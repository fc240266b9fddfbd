/*
 * Adds no members to ObjectQuarantineSuccessReport; it only binds those columns to its own
 * LinqToDB raw table.
 */
using LinqToDB.Mapping;

using NorveVia.UI.Platform.Reports.Model.Kes.EDR;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("EDRObjectQuarantineSuccessReport_raw")]
public sealed class EDRObjectQuarantineSuccessReport : ObjectQuarantineSuccessReport;
