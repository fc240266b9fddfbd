/*
 * Self-defence audit entity over its raw view. It adds the calling module path, an AppResult for
 * the called function and the target object, all NotNull, and SystemAuditReportKes holds the same
 * three values.
 */
using System;
using LinqToDB.Mapping;

using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes;
[Table(Name = "SystemAuditSelfDefenceReport_raw_View")]
public sealed class SystemAuditSelfDefenceReport : SystemAuditBaseReport
{
    [Column(Name = "callingModulePath"), NotNull]
    public string CallingModulePath { get; set; } = null!;

    [Column(Name = "calledFunctionCode"), NotNull]
    public AppResult CalledFunctionCode { get; set; }

    [Column(Name = "object"), NotNull]
    public string Object { get; set; } = null!;
}
