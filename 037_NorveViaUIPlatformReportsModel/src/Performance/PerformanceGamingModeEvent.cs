/*
 * Row type for the gaming mode view, adding no columns to BaseEvent.
 */
namespace NorveVia.UI.Platform.Reports.Model.Performance;

using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

[Table("PerformanceGamingMode_raw_View")]
public class PerformanceGamingModeEvent : BaseEvent
{
}
