/*
 * Reuses ObjectQuarantineSuccessReport's columns unchanged, mapping them through LinqToDB onto a
 * separate raw table.
 */
using LinqToDB.Mapping;

using NorveVia.UI.Platform.Reports.Model.Kes.EDR;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("EDRObjectQuarantineDeleteReport_raw")]
public sealed class EDRObjectQuarantineDeleteReport : ObjectQuarantineSuccessReport;
