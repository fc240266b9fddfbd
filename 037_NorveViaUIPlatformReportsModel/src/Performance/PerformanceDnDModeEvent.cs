/*
 * Row type for the DnD mode view, adding no columns to BaseEvent.
 */
namespace NorveVia.UI.Platform.Reports.Model.Performance;

using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

[Table("PerformanceDnDMode_raw_View")]
public class PerformanceDnDModeEvent : BaseEvent
{
}
