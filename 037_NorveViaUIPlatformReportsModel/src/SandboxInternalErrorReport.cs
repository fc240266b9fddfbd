/*
 * Internal error rows: a request URI and description plus a required internal error code.
 */
using NorveVia.Platform.NativeInterop.Eka.Antimalware.Ssb;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("SandboxInternalErrorReport_raw")]
public sealed class SandboxInternalErrorReport() : RequestUriReport()
{
    [Column("errorCode"), NotNull]
    public InternalErrorCode ErrorCode { get; set; }
}
