using System.Collections.Generic;
using System.IO;
using System.Text;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services
{
    /// <summary>
    /// Расширения для стандартного сериализатора исключений
    /// </summary>
    public static class ExclusionsSerializerExtensions
    {
        /// <summary>
        /// Сериализация исключений в файл
        /// </summary>
        /// <param name="serializer">Этот сериализатор</param>
        /// <param name="filePath">Путь для файла</param>
        /// <param name="exclusions">Сериализуемые исключения</param>
        public static void Serialize(this IExclusionsSerializer serializer, string filePath, IEnumerable<HeuristicExclusions> exclusions)
        {
            Guard.ArgumentIsNotNull(serializer, null, nameof(serializer));
            Guard.ArgumentIsNotNull(filePath, null, nameof(filePath));
            Guard.ArgumentIsNotNull(exclusions, null, nameof(exclusions));
            // FileMode.Create overwrites an existing file, and FileShare.Read still lets other
            // readers open it during the write.
            using (var fs = File.Open(filePath, FileMode.Create, FileAccess.Write, FileShare.Read))
            using (var sw = new StreamWriter(fs, Encoding.UTF8))
            {
                // Disposing the writer flushes buffered text and closes the file.
                serializer.Serialize(sw, exclusions);
            }
        }

        /// <summary>
        /// Десериализация исключений из файла
        /// </summary>
        /// <param name="serializer">Этот сериализатор</param>
        /// <param name="filePath">Путь к десериализуемому файлу</param>
        /// <returns>Десериализованные исключения</returns>
        public static IEnumerable<HeuristicExclusions> Deserialize(this IExclusionsSerializer serializer, string filePath)
        {
            // Because this method uses yield return, these checks and the file open run only when
            // the caller first enumerates, not at call time; the file stays open until enumeration
            // ends or the enumerator is disposed.
            Guard.ArgumentIsNotNull(serializer, null, nameof(serializer));
            Guard.ArgumentIsNotNull(filePath, null, nameof(filePath));
            using (var fs = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var sr = new StreamReader(fs, Encoding.UTF8))
            {
                foreach (var exclusion in serializer.Deserialize(sr))
                    yield return exclusion;
            }
        }
    }
}
