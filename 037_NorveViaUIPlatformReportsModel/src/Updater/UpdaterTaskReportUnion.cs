using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Platform.Reports.Model.Updater;

namespace NorveVia.UI.Platform.Reports.Model.Updater
{
    /// <summary>
    /// Represents a set of reports contains data for completed task.
    /// </summary>
    public sealed class UpdaterTaskReportUnion : TaskReportUnion<UpdaterTaskReport, UpdaterTaskProfileReport>
    {
        /// <summary>
        /// Record ID for linking report tables.
        /// </summary>
        public int SessionId
        {
            // Takes the task report's session first, then the profile report's, and returns 0 when
            // both parts are null; 0 therefore also means no linked record.
            get => TaskReport?.SessionId ?? TaskProfileReport?.SessionId ?? 0;
        }
    }
}
