/*
 * Maps HipsDetectReport_raw rows onto the inherited detect-report columns and adds none of its
 * own.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;

using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    [Table("HipsDetectReport_raw")]
    public sealed class HipsDetectReport : ApplicationDetectObjectInfoReport
    {
    }
}
