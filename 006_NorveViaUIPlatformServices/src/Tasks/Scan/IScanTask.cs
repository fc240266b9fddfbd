/*
 * Exposes the progress statistics wrapper for a scan task.
 */
using NorveVia.UI.Platform.Services.Tasks.Common;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.UI.Platform.Services.Tasks.Scan
{

public interface IScanTask
{
    ProgressStatisticWrapper GetProgressStatisticWrapper();
}

} // NorveVia.UI.Platform.Services.Tasks.Scan
