/*
 * Maps rows of QuarantineStorageFullReport_raw with only the BaseEvent columns; unlike its sibling
 * reports, the class is not sealed.
 */
using LinqToDB.Mapping;

using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("QuarantineStorageFullReport_raw")]
    public class QuarantineStorageFullReport : BaseEvent
    {
    }
}
