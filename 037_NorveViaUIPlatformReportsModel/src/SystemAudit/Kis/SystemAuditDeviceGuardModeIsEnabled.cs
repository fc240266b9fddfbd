/*
 * Maps rows of OsMayLimitProductFunctionalityReport_raw_View, a table name unlike the class name,
 * to a type that has only the BaseEvent columns.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

using LinqToDB.Mapping;


namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table(Name = "OsMayLimitProductFunctionalityReport_raw_View")]
    public sealed class SystemAuditDeviceGuardModeIsEnabled : BaseEvent
    {
    }
}
