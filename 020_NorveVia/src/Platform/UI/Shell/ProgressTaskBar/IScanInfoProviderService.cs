/*
 * Adds to the progress contract a separate state event, the count of active tasks, and a flag for
 * whether progress is displayed.
 */
using System;

namespace NorveVia.Platform.UI.Shell.ProgressTaskBar
{
    public interface IScanInfoProviderService : IProgressInfoProvider
    {
        event EventHandler StateChanged;

        int ActiveTasksCount { get; }

        bool IsProgressDisplayed { get; }
    }
}
