using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Backup.Models.Tasks
{
    /// <summary>
    /// Сравнивает объекты моделей задач 
    /// </summary>
    public sealed class TaskComparer : IEqualityComparer<TaskBase>
    {
        /// <summary>
        /// The comparer has no state, so a single shared instance is used.
        /// </summary>
        public static readonly TaskComparer Instance = new TaskComparer();

        public bool Equals(TaskBase x, TaskBase y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (ReferenceEquals(x, null))
            {
                return false;
            }

            if (ReferenceEquals(y, null))
            {
                return false;
            }

            // new task is clone of the old one and has to have the same Id
            if (!ReferenceEquals(x.GetType(),y.GetType()))
            {
                return false;
            }

            // Ids are compared ignoring case, and GetHashCode uses the same comparer so that
            // hashing stays consistent with Equals.
            return string.Equals(x.BackupId, y.BackupId, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(TaskBase obj)
        {
            return obj == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.BackupId);
        }
    }
}
