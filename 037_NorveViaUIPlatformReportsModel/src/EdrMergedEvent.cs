/*
 * Merged EDR row that adds a task name to the common merged fields.
 */
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model;

public sealed class EdrMergedEvent() : EdrCommonMergedEvent()
{
    public string TaskName { get; set; }
}
