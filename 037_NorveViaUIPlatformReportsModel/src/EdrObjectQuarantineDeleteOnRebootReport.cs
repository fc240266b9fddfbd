/*
 * Maps the inherited ObjectQuarantineSuccessReport columns, unchanged, onto its own raw LinqToDB
 * table.
 */
using LinqToDB.Mapping;

using NorveVia.UI.Platform.Reports.Model.Kes.EDR;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("EDRObjectQuarantineDeleteOnRebootReport_raw")]
public sealed class EDRObjectQuarantineDeleteOnRebootReport : ObjectQuarantineSuccessReport;
