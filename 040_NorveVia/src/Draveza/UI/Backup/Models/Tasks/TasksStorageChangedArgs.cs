/*
 * Carries the storage a task held before and the one found after a storage list refresh.
 * TaskBase's storage tracker creates it and TaskBase forwards it.
 */
using System;

namespace NorveVia.Kis.UI.Backup.Models.Tasks
{
    public sealed class TasksStorageChangedArgs : EventArgs
    {
        #region constructors
        public TasksStorageChangedArgs(Models.Storages.Storage oldStorage, Models.Storages.Storage newStorage)
        {
            OldStorage = oldStorage;
            NewStorage = newStorage;
        }
        #endregion

        #region public properties
        public Models.Storages.Storage OldStorage { get; }

        public Models.Storages.Storage NewStorage { get; }

        #endregion
    }
}
