using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Backup;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    /// <summary>
    /// Выполняет сравнение объектов класса <see cref="BackupInfo"/>.
    /// </summary>
    public sealed class BackupInfoComparer : IEqualityComparer<BackupInfo>
    {
        /// <summary>
        /// Вычисляет хэш-код для определенного объекта.
        /// </summary>
        /// <param name="obj">
        /// Объект копии, для которого получается хэш-код.
        /// </param>
        /// <returns>
        /// Хэш-код для определенного объекта.
        /// </returns>
        public int GetHashCode(BackupInfo obj)
        {
            // Hashes the Id ignoring case, matching Equals, so ids differing only in case fall in
            // the same bucket; a null Id hashes to 0.
            return obj.Id == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Id);
        }

        /// <summary>
        /// Определяет, равны ли две копии.
        /// </summary>
        /// <param name="x">
        /// Первый сравниваемый объект.
        /// </param>
        /// <param name="y">
        /// Второй сравниваемый объект.
        /// </param>
        /// <returns>
        /// <value>true</value> - указанные объекты равны; 
        /// в противном случае <value>false</value>.
        /// </returns>
        public bool Equals(BackupInfo x, BackupInfo y)
        {
            // Two nulls or the same instance are equal; a null x.Id with a distinct non-null y
            // throws.
            return ReferenceEquals(x, y)
                || x != null
                && y != null
                && x.Id.Equals(y.Id, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Открыто статическое поле "BackupInfoComparer.Instance".
        /// </summary>
        public static readonly BackupInfoComparer Instance = new();
    }
}
