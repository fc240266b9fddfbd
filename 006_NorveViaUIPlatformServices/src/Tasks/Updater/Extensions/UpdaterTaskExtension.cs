/*
 * Reads an updater task's last finish time.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Tasks.Updater.Extensions
{
    public static class UpdaterTaskExtension
    {
        public static DateTime GetLastUpdateTime(this IUpdaterTaskBase updaterTask)
        {
            // A missing LastFinishTime yields DateTime.MinValue, so callers comparing times see a
            // task that never finished as the oldest.
            return Guard.EnsureArgumentIsNotNull(updaterTask).LastFinishTime ?? DateTime.MinValue;
        }
    }
}
