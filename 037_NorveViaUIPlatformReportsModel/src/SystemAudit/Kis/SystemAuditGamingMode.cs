/*
 * Maps rows of SystemAuditGamingMode_raw_View to a type that adds no columns beyond BaseEvent.
 */
using LinqToDB.Mapping;

using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditGamingMode_raw_View")]
    public class SystemAuditGamingMode : BaseEvent
    {
    }
}
