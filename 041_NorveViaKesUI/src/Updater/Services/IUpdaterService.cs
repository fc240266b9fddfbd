/*
 * An update task service that lists all tasks, raises events when a task is added or deleted, and
 * returns the updater or rollback task as an Option that may be empty.
 */
using System.Collections.ObjectModel;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Platform.Services;
using System;

namespace NorveVia.Kes.UI.Updater.Services
{
    public interface IUpdaterService : IUpdaterTask
    {
        event Action<KesUpdaterTask> UpdaterTaskAdded;
        event Action<KesUpdaterTask> UpdaterTaskDeleted;

        ReadOnlyCollection<KesUpdaterTask> GetAllTasks();
        Option<KesUpdaterTask> GetUpdaterTask();
        Option<KesUpdaterTask> GetRollbackTask();
    }
}
